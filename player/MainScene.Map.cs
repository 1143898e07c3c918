// The map's stage prefabs with their content, as NewMapPatternManager builds a life from them: each pattern holds its
// tiles, its door (70000-70016), its events (named by the ids IndexManager gives them: state animations, the choice
// mark last), its coins and gems (coin patterns with their Items prefabs) and the populators that the code reads on it,
// with their prefabs. Positions are in the pattern's pixels; a pattern stands at y 10, so y -78 is the player's height.
using System;
using System.Linq;
using UnityEngine;
using static SceneKit;

public partial class MainScene
{
    const float Floor = -78f;
    const int Tile = 400;
    GameObject mapPrefabs;      // the events and items that the populators copy

    /// <summary>A stage prefab whose every pattern (tiles wide) is filled by fill(pattern, index).</summary>
    MapPatternStage Stage(string name, int patterns, int tiles, Action<GameObject, int> fill)
    {
        MapPatternStage stage = Stage(name, patterns, Tile, tiles);
        for (int i = 0; i < patterns; i++) fill(stage.tilePattern[i].gameObject, i);
        return stage;
    }

    /// <summary>An object at x at the player's height with a trigger box of that width, taller than a jump.</summary>
    static GameObject Marker(string name, GameObject parent, float x, float width)
    {
        GameObject go = Go(name, parent);
        go.transform.localPosition = new Vector3(x, Floor, 0f);
        BoxCollider2D box = go.AddComponent<BoxCollider2D>();
        box.isTrigger = true;
        box.size = new Vector2(width, 400f);
        return go;
    }

    /// <summary>An event (or door) at x: named by its id, a trigger box taller than a jump, its state animations, the choice mark last.</summary>
    static InteractionObject Event(GameObject parent, int id, float x, bool choice = true, int states = 8)
    {
        GameObject go = Marker(id + "_event", parent, x, 80f);
        for (int i = 0; i < states; i++) Anim("State" + i, go, loop: false);
        Add<UI2DSprite>("Choice", go);
        InteractionObject interaction = go.AddComponent<InteractionObject>();
        interaction.isChoiceActive = choice;
        return interaction;
    }

    InteractionObject EventPrefab(int id, bool choice = true) => Event(mapPrefabs, id, 0f, choice);

    /// <summary>An item prefab (Items of that type with its trigger box).</summary>
    GameObject ItemPrefab(int type)
    {
        GameObject item = Go("item" + type, mapPrefabs);
        item.AddComponent<UISpriteAnimation>();
        BoxCollider2D box = item.AddComponent<BoxCollider2D>();
        box.isTrigger = true;
        box.size = new Vector2(30f, 30f);
        item.AddComponent<Items>().ownType = type;
        return item;
    }

    /// <summary>A coin pattern at x with n ItemPosition places, step pixels apart at the player's height.</summary>
    static T Coins<T>(GameObject parent, float x, int n, float step = 60f) where T : Component
    {
        T pattern = Add<T>(typeof(T).Name, parent);
        pattern.transform.localPosition = new Vector3(x, 0f, 0f);
        for (int i = 0; i < n; i++) Add<ItemPosition>("place" + i, pattern.gameObject).transform.localPosition = new Vector3(step * i, Floor, 0f);
        return pattern;
    }

    /// <summary>n AdultObjectPosition markers from x, step pixels apart.</summary>
    static AdultObjectPosition[] Places(GameObject parent, float x, int n, float step = 200f) =>
        Enumerable.Range(0, n).Select(i =>
        {
            AdultObjectPosition p = Add<AdultObjectPosition>("place" + i, parent);
            p.transform.localPosition = new Vector3(x + step * i, 0f, 0f);
            return p;
        }).ToArray();

    InteractionObject[] EventPrefabs(bool choice, params int[] ids) => ids.Select(id => EventPrefab(id, choice)).ToArray();

    // The wage coins of a working tile: a StartItem trigger that starts its CoinPatternManager, an OverItem trigger after them.
    void Wages(GameObject pattern, float x, GameObject coin)
    {
        Marker("StartItem", pattern, x, 20f).tag = "StartItem";
        Coins<CoinPatternManager>(pattern, x + 200f, 5).coin = coin;
        Marker("OverItem", pattern, x + 600f, 20f).tag = "OverItem";
    }

    // The fireman's fire: the flames after it burn him while it is not put out, and the last one kills him on duty.
    static void Fires(GameObject pattern, InteractionObject fire)
    {
        string[] flames = { "FIRSTFIRE", "SECONDFIRE", "THIRDFIRE", "DIEFIRE" };
        for (int k = 0; k < flames.Length; k++)
            Marker(flames[k], pattern, 2900f + 200f * k, 40f).AddComponent<FireTurnOffCheck>().fireObj = fire;
    }

    // The job events of each adult stage (Clerk, Doctor, Universe, Artist, SoccerPlayer, Singer, Worker, Police,
    // FireWorker), young and middle-aged, by IndexManager's names.
    static readonly int[][] YoungJobEvents =
    {
        new[] { 60017, 60019, 60020, 60021 }, new[] { 60024, 60026 }, new[] { 60027, 60028 }, new[] { 60034, 60033 },
        new[] { 60038, 60037 }, new[] { 60049, 60051 }, new[] { 60045, 60048 }, new[] { 60039 }, new[] { 60136, 60137 },
    };
    static readonly int[][] MiddleJobEvents =
    {
        new[] { 60086, 60087 }, new[] { 60091 }, new[] { 60095 }, new[] { 60090 }, new[] { 60094 }, new[] { 60092 },
        new[] { 60097 }, new[] { 60093 }, new[] { 60140, 60141 },
    };

    void BuildMapStages()
    {
        mapPrefabs = Go("MapPrefabs", Prefabs);
        GameObject gem = ItemPrefab(IndexManager.아이템_보석);
        GameObject money = ItemPrefab(IndexManager.아이템_돈);

        // Baby: the rewind's last gate behind the start, the nursery the baby walks in through, the parents, the
        // bottles (their pattern runs towards the baby as it walks in), the door to childhood.
        Map.stages = new MapPatternStage[5];
        GameObject bottle = ItemPrefab(IndexManager.아이템_젖병);
        Map.stages[0] = Stage("baby_", 6, 10, (p, i) =>
        {
            Event(p, IndexManager.리와인드종료, -420f, false);
            Event(p, IndexManager.상호작용_부모, 2400f);
            Coins<BabyCoinPattern>(p, 2900f, 6).coin = bottle;
            Event(p, IndexManager.유아아동문, 3800f, false);
        });

        // Child: the playground's door, the slide, the dog, the little brother, the drawing; the light bulbs.
        GameObject bulb = ItemPrefab(IndexManager.아이템_전구);
        Map.stages[1] = Stage("child_", 1, 6, (p, i) =>
        {
            ChildTileManager child = p.AddComponent<ChildTileManager>();
            child.childInteractiveObjects = EventPrefab(IndexManager.상호작용_동생).gameObject;
            child.dogObject = EventPrefab(IndexManager.상호작용_허스키).gameObject;
            Places(p, 1000f, 2);
            Event(p, IndexManager.아동시작문, 0f, false);
            Event(p, IndexManager.상호작용_미끄럼틀, 300f);
            Event(p, IndexManager.상호작용_멍멍이, 700f);
            ChildCoinPattern coins = Coins<ChildCoinPattern>(p, 900f, 12);
            coins.coin = bulb;
            Event(p, IndexManager.상호작용_동생, 1750f);
            Event(p, IndexManager.상호작용_낙서, 2100f);
        });

        // School: the student door, the classroom doors, the friends' places and the eight coin patterns that feed the
        // job roulette (SchoolTileManager shows them by the childhood's counts).
        int[] studies = { IndexManager.아이템_독서, IndexManager.아이템_음악, IndexManager.아이템_운동, IndexManager.아이템_그림,
            IndexManager.아이템_청진기, IndexManager.아이템_독서, IndexManager.아이템_청진기, IndexManager.아이템_운동 };
        var byType = studies.Distinct().ToDictionary(t => t, ItemPrefab);
        GameObject[] studyItems = studies.Select(t => byType[t]).ToArray();
        InteractionObject[] friends = EventPrefabs(true, IndexManager.상호작용_학생_친구1, IndexManager.상호작용_학생_친구2, IndexManager.상호작용_학생_친구3, IndexManager.상호작용_학생_친구4);
        InteractionObject[] schoolObjects = EventPrefabs(true, IndexManager.상호작용_일진, IndexManager.상호작용_자판기, IndexManager.상호작용_말뚝박기);
        Map.stages[2] = Stage("school_", 3, 12, (p, i) =>
        {
            SchoolTileManager school = p.AddComponent<SchoolTileManager>();
            school.friendObject = friends.Select(f => f.gameObject).ToArray();
            school.schoolTileObject = schoolObjects.Select(o => o.gameObject).ToArray();
            Event(p, IndexManager.아동학생문, 100f, false);
            Event(p, IndexManager.복도교실문, 300f, false);
            for (int k = 0; k < 8; k++)
                Coins<StudentCoinPattern>(p, 450f + 500f * k, 12, 40f).coin = studyItems[k];
            for (int k = 0; k < 3; k++)
            {
                GameObject place = Go("friend" + k, p);
                place.AddComponent<FriendObject>();
                place.transform.localPosition = new Vector3(900f + 250f * k, 0f, 0f);
            }
            for (int k = 0; k < 4; k++) Add<SchoolTileObject>("object" + k, p).transform.localPosition = new Vector3(1800f + 150f * k, 0f, 0f);
            Event(p, IndexManager.교실복도문, 4600f, false);
        });

        // The students' tile: the hobbies (ChoiceHobbyManager fills its slots), the comic book fight.
        InteractionObject[] hobbies = EventPrefabs(true, IndexManager.상호작용_취미_그림, IndexManager.상호작용_취미_축구, IndexManager.상호작용_취미_기타, IndexManager.상호작용_취미_색소폰);
        Map.stages[3] = Stage("school2_", 1, 6, (p, i) =>
        {
            ChoiceHobbyManager hobby = Add<ChoiceHobbyManager>("Hobbies", p);
            hobby.choiceHobbyObject = hobbies.Select(h => h.gameObject).ToArray();
            for (int k = 0; k < 4; k++) Add<EVNENIAPosition>("slot" + k, hobby.gameObject).transform.localPosition = new Vector3(150f + 120f * k, Floor / 2, 0f);
            Event(p, IndexManager.상호작용_만화책, 1600f);
        });

        // The bridge to work: the job door, the coupons' markers.
        Map.stages[4] = Stage("bridge_", 9, 3, (p, i) =>
        {
            p.AddComponent<BridgeCoupon>().target = Many("coupon", p, 2, false);
            Event(p, IndexManager.학생어른문, 600f, false);
        });

        // The job tiles, young and middle-aged: wage coins, the job's events, the coins and gems (two patterns of 21 places
        // after the wage coins, so a player who takes every item meets about 7 cigarettes by middle age, and the young
        // tile's patterns, which run ahead of the map, reach him after its wage coins: the six coin effects suffice); the
        // middle-aged tile opens with the middle-age gate.
        GameObject[] food = { money, ItemPrefab(IndexManager.아이템_역기), ItemPrefab(IndexManager.아이템_럭비), ItemPrefab(IndexManager.아이템_초밥),
            ItemPrefab(IndexManager.아이템_라면), ItemPrefab(IndexManager.아이템_치킨), ItemPrefab(IndexManager.아이템_담배) };
        GameObject[] decor = EventPrefabs(false, IndexManager.상호작용_회사원히어로, IndexManager.상호작용_안두인, IndexManager.상호작용_백의의천사, IndexManager.상호작용_늙은친구).Select(o => o.gameObject).ToArray();
        Action<GameObject, int, bool> job = (p, j, middle) =>
        {
            int[] events = (middle ? MiddleJobEvents : YoungJobEvents)[j];
            if (j == 8) Fires(p, Event(p, IndexManager.상호작용_소방관큰불, 2600f));
            p.AddComponent<AdultTileManager>().adultInteractiveObjects = decor;
            Places(p, 200f, 4, 600f);
            if (middle) Event(p, IndexManager.상호작용_직장인중년모듈, 50f, false);
            Wages(p, 150f, money);
            for (int k = 0; k < events.Length; k++) Event(p, events[k], 1000f + 900f * k);
            for (int k = 0; k < 2; k++)
            {
                AdultCoinPattern coins = Coins<AdultCoinPattern>(p, 2400f + 1020f * k, 21, 50f);
                coins.coinsPrefabs = food;
                coins.cash = gem;
            }
        };
        Map.adultStages = Enumerable.Range(0, 9).Select(j => Stage("job" + j + "_", 1, 11, (p, i) => job(p, j, false))).ToArray();

        // The city: the car dealer (60077 parks the car bought, or the bus, on the road), the flower truck, the
        // girls to propose to behind the proposal door, and the newlyweds' house gate.
        InteractionObject[] cars = EventPrefabs(false, IndexManager.상호작용_탑승버스, IndexManager.상호작용_탑승타요버스, IndexManager.상호작용_탑승트럭,
            IndexManager.상호작용_탑승작은카, IndexManager.상호작용_탑승세단카, IndexManager.상호작용_탑승스포츠카);
        InteractionObject[] wives = EventPrefabs(true, IndexManager.상호작용_부인1, IndexManager.상호작용_부인2, IndexManager.상호작용_부인3,
            IndexManager.상호작용_부인4, IndexManager.상호작용_부인5, IndexManager.상호작용_부인6, IndexManager.상호작용_부인7);
        InteractionObject firstLove = EventPrefab(IndexManager.상호작용_부인8);
        InteractionObject busStop = EventPrefab(IndexManager.상호작용_자동차걸, false);
        InteractionObject trip = EventPrefab(IndexManager.상호작용_여행지, false);
        GameObject[] treeAndBike = EventPrefabs(false, IndexManager.상호작용_벚나무, IndexManager.상호작용_자전거).Select(o => o.gameObject).ToArray();
        InteractionObject flowerTruck = EventPrefab(IndexManager.상호작용_작은꽃);
        Map.stages2 = new[]
        {
            Stage("city_", 9, 13, (p, i) =>
            {
                Event(p, IndexManager.상호작용_스포츠카, 200f);
                Event(p, IndexManager.상호작용_세단차, 450f);
                Event(p, IndexManager.상호작용_작은차, 700f);
                Event(p, IndexManager.상호작용_트럭, 950f);
                Event(p, IndexManager.상호작용_자동차생성충돌, 1150f, false);
                p.AddComponent<CarmoveTileManager>().carObjects = cars;
                Places(p, 650f, 1);          // the car stands at twice its marker's place, where the ride to -20822 begins
            }),
            Stage("flower_", 1, 4, (p, i) =>
            {
                FlowerCarObjectManager flowers = Add<FlowerCarObjectManager>("FlowerCar", p);
                flowers.truckObject = flowerTruck;
                Places(flowers.gameObject, 1200f, 1);
                Event(flowers.gameObject, IndexManager.상호작용_큰꽃, 400f);
                Event(flowers.gameObject, IndexManager.상호작용_작은꽃, 800f);
                Event(flowers.gameObject, IndexManager.상호작용_화분, 1000f, false);
            }),
            Stage("propose_", 2, 12, (p, i) =>
            {
                Event(p, IndexManager.프러포즈문, 100f, false);
                ProposeTileManager propose = p.AddComponent<ProposeTileManager>();
                propose.objects = wives;
                propose.firstLove = firstLove;
                propose.busstationObject = busStop;
                propose.marriedObjects = trip.gameObject;
                propose.marriedObjectTreeAndBike = treeAndBike;
                foreach (AdultObjectPosition place in Places(p, 400f, 9, 450f)) place.transform.localPosition += new Vector3(0f, Floor, 0f);
            }),
            Stage("newlywed_", 3, 3, (p, i) => Event(p, IndexManager.상호작용_신혼집생성, 800f, false)),
        };

        // The newlyweds' house (the wife cleaning, pregnant or with the baby; the old dog) and the bachelor's flat.
        InteractionObject[] oldDogs = EventPrefabs(true, IndexManager.상호작용_늙은개, IndexManager.상호작용_늙은개, IndexManager.상호작용_늙은개, IndexManager.상호작용_늙은개);
        InteractionObject[] pregnant = EventPrefabs(false, IndexManager.상호작용_부인1_임신, IndexManager.상호작용_부인2_임신, IndexManager.상호작용_부인3_임신,
            IndexManager.상호작용_부인4_임신, IndexManager.상호작용_부인5_임신, IndexManager.상호작용_부인6_임신, IndexManager.상호작용_부인7_임신, IndexManager.상호작용_부인8_임신);
        InteractionObject[] atHome = EventPrefabs(false, IndexManager.상호작용_부인1, IndexManager.상호작용_부인2, IndexManager.상호작용_부인3,
            IndexManager.상호작용_부인4, IndexManager.상호작용_부인5, IndexManager.상호작용_부인6, IndexManager.상호작용_부인7, IndexManager.상호작용_부인8);
        Map.marriageStaqge = Stage("marriage_", 1, 8, (p, i) =>
        {
            MarriageHouseTileManager house = p.AddComponent<MarriageHouseTileManager>();
            Places(p, 700f, 3, 300f);
            Event(p, IndexManager.상호작용_신혼집입장, 300f, false);
            house.stairObject = Event(p, IndexManager.상호작용_신혼집계단, 1600f, false);
            house.pragnentWifes = pregnant;
            house.withBabyWifes = atHome;
            house.cleaningWifes = atHome;
            house.oldDog = oldDogs[0]; house.oldHusky = oldDogs[1]; house.oldRetriever = oldDogs[2]; house.oldGoldPig = oldDogs[3];
            Event(p, IndexManager.상호작용_신혼집1층모듈, 2000f, false);
            // Upstairs (the stairs lift the map 45 degrees until the second floor's module): the househusband's way.
            Event(p, IndexManager.상호작용_신혼집2층모듈, 2100f, false).transform.localPosition += new Vector3(0f, 500f, 0f);
            Event(p, IndexManager.상호작용_가정주부모듈, 2700f, false).transform.localPosition += new Vector3(0f, 260f, 0f);
        });
        Map.nonMarriageStaqge = Stage("single_", 1, 5, (p, i) =>
        {
            NonMarrageTileManager flat = p.AddComponent<NonMarrageTileManager>();
            Places(p, 700f, 1);
            flat.oldDog = oldDogs[0]; flat.oldHusky = oldDogs[1]; flat.oldRetriever = oldDogs[2]; flat.oldGoldPig = oldDogs[3];
            Event(p, IndexManager.상호작용_노총각모듈, 1400f, false);
        });
        Map.joobooStage = Stage("jooboo_", 1, 6, (p, i) =>
        {
            Event(p, IndexManager.상호작용_가정주무중년모듈, 100f, false);
            Event(p, IndexManager.상호작용_주부오브젝트_1, 700f);
            Event(p, IndexManager.상호작용_주부오브젝트_2, 1400f);
            Coins<MiddleCoinPattern>(p, 1800f, 6).coin = money;
        });

        // Middle age: the bridge, the middle-aged job tile, the bridge to the estate agent's and its houses, the last
        // bridge with the gate to old age.
        GameObject clock = ItemPrefab(IndexManager.아이템_시계), drink = ItemPrefab(IndexManager.아이템_럭비);
        Map.middleBridge = Stage("middleBridge_", 9, 3, (p, i) =>
        {
            Coins<MiddleCoinPattern>(p, 200f, 2).coin = clock;
            Coins<MiddleCoinPattern>(p, 500f, 4).coin = drink;
        });
        Map.middleAdultStages = Enumerable.Range(0, 9).Select(j => Stage("middleJob" + j + "_", 1, 11, (p, i) => job(p, j, true))).ToArray();
        Map.forthBridge = Stage("forthBridge_", 9, 2, (p, i) => p.AddComponent<BridgeCoupon>().target = Many("coupon", p, 2, false));
        Map.realEstate = Stage("realEstate_", 1, 5, (p, i) =>
        {
            RealEstateManager agent = p.AddComponent<RealEstateManager>();
            agent.madamObject = Event(p, IndexManager.부동산가격체크, 100f, false);
            agent.houseObjects = new[] { Event(p, IndexManager.상호작용_중간집, 700f), Event(p, IndexManager.상호작용_부자집, 1300f) };
        });
        Map.lastBridge = Stage("lastBridge_", 9, 3, (p, i) => Event(p, IndexManager.상호작용_중년노년모듈, 600f, false));

        // Old age: each house has its way in, a playing tile (the old friend, the nurse, the beggar's door, the late
        // wife, the coins; 60103 lays the next one) and its end; then the funeral.
        InteractionObject[] oldFriends = EventPrefabs(true, IndexManager.상호작용_늙은친구, IndexManager.상호작용_늙은친구, IndexManager.상호작용_늙은친구, IndexManager.상호작용_늙은친구);
        InteractionObject nurse = EventPrefab(IndexManager.상호작용_백의의천사);
        InteractionObject beggar = EventPrefab(IndexManager.상호작용_늙은거지, false);
        InteractionObject[] lateWives = EventPrefabs(false, IndexManager.상호작용_거지와이프죽음, IndexManager.상호작용_노말와이프죽음, IndexManager.상호작용_부자와이프죽음);
        GameObject oldItem = ItemPrefab(IndexManager.아이템_신문);
        Map.oldMapStages = Enumerable.Range(0, 3).Select(h => Stage("old" + h + "_", 3, 5, (p, i) =>
        {
            if (i == 0) Event(p, IndexManager.상호작용_노년입장모듈, 100f, false);
            if (i == 2)
            {
                OldTileForGameManager game = p.AddComponent<OldTileForGameManager>();
                game.oldFriendObjects = oldFriends.Select(o => o.gameObject).ToArray();
                game.nurseObject = nurse.gameObject;
                game.poorDoorObject = beggar.gameObject;
                game.wifeDeadObject = lateWives.Select(o => o.gameObject).ToArray();
                Places(p, 300f, 5, 350f);
                for (int k = 0; k < 3; k++) Coins<OldItemPattern>(p, 500f + 400f * k, 3).coin = oldItem;
            }
            Event(p, IndexManager.상호작용_노년반복모듈, 1900f, false);
        })).ToArray();
        InteractionObject[] funeralWives = EventPrefabs(false, IndexManager.상호작용_거지부인, IndexManager.상호작용_중간부인, IndexManager.상호작용_부자부인);
        GameObject[] funeralFriends = EventPrefabs(false, IndexManager.상호작용_학생_친구1, IndexManager.상호작용_학생_친구2, IndexManager.상호작용_학생_친구3,
            IndexManager.상호작용_일진, IndexManager.상호작용_만화책).Select(o => o.gameObject).ToArray();
        GameObject[] grandChildren = Many("grandChild", mapPrefabs, 3);
        GameObject[] wreaths = { Go("WreathPoor", mapPrefabs), Go("WreathPlain", mapPrefabs), Go("WreathGrand", mapPrefabs) };
        Map.deadMapStage = Stage("dead_", 3, 4, (p, i) =>
        {
            DeadTileManager dead = p.AddComponent<DeadTileManager>();
            Places(p, 300f, 8, 100f);
            dead.jomoonObject = wreaths;
            dead.friendObjects = funeralFriends;
            dead.wifeObject = funeralWives.Select(o => o.gameObject).ToArray();
            dead.grandObject = grandChildren;
            Event(p, IndexManager.상호작용_노년종료모듈, 200f, false);
            Event(p, IndexManager.상호작용_죽음맵트리거, 500f, false);   // the map stops; the player walks on to the funeral
            Event(p, IndexManager.상호작용_거지죽음, 800f, false);     // the funeral of every house
        });
    }
}
