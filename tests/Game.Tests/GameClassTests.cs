using System.IO;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

// Issue 4: the game's own classes that every run and the lobby lean on.
public class GameClassTests : World
{
    // R9: the hobby skill button works, is refused while the cooldown runs, and works again after it.
    [Fact]
    public void HobbySkillCanBeUsedAgainAfterItsCooldown()
    {
        Scene.Core();
        PlayerObjectManager player = Scene.Player();
        PlayerSkillManager.instance.isActiveSkill = true;
        PlayerSkillManager.instance.playerHobby = 2; // soccer
        PlayerStateManager.Instance.playerHappy = 0.5f;
        var hobby = Scene.Add<HobbySkillManager>("HobbySkillManager");
        hobby.playerObject = player.gameObject;
        hobby.activeSKillObjects = Scene.Children(Scene.Go("Effects", active: false), 4, "Effect");

        var button = Scene.Add<ActiveSkill>("ActiveSkill");
        var overlays = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            var slot = Scene.Go("Skill" + i, button.gameObject);
            slot.AddComponent<IndividualSkill>();
            Scene.Add<UI2DSprite>("Icon", slot);
            overlays[i] = Scene.Add<UI2DSprite>("Ready", slot).gameObject;
        }
        var fill = Scene.Add<UI2DSprite>("Cooltime", button.gameObject);
        fill.gameObject.AddComponent<SkillCooltime>();
        Scene.Button(button.gameObject, button, "UseActiveSkill");
        EngineHost.Step(2);

        int Effects() => player.GetComponentsInChildren<Transform>().Length;
        int before = Effects();
        EngineHost.Click(button.gameObject);
        EngineHost.Step();
        Assert.Equal(before + 1, Effects());
        Assert.Equal(0.58f, PlayerStateManager.Instance.playerHappy, 3);
        Assert.False(overlays[2].activeSelf);
        Assert.True(fill.fillAmount > 0.9f);

        EngineHost.RunSeconds(2f);
        EngineHost.Click(button.gameObject);
        Assert.Equal(before + 1, Effects());
        Assert.Equal(1, PlayerStateManager.Instance.activeCount);

        Assert.True(EngineHost.RunUntil(() => overlays[2].activeSelf, 10 * 60));
        Assert.Equal(0f, fill.fillAmount);
        EngineHost.Click(button.gameObject);
        Assert.Equal(before + 2, Effects());
        Assert.Equal(2, PlayerStateManager.Instance.activeCount);
        Assert.Equal(2, PlayerSkillManager.instance.activeSkillLevel);
    }

    public override void Dispose()
    {
        UnityPurchasing.PaymentHandler = null;
        base.Dispose();
    }

    // S8: the gem shop's price buttons buy through the store; only a paid purchase grants gems or a pack.
    [Fact]
    public void ShopGrantsGemsAndPacksOnlyWhenTheStoreAnswersPaid()
    {
        Scene.Core();
        MainMenuManager menu = Scene.Lobby(language: 1);
        var shop = MainButtonManager.Instance;
        GameObject panel = Scene.Go("JewelryPanel");
        GameObject[] parts = Scene.Children(panel, 7, "Part");
        GameObject window = Scene.Go("Window", parts[6]);
        GameObject[] popupParts = Scene.Children(window, 4, "Popup");
        popupParts[2].AddComponent<UILabel>();
        parts[6].SetActive(false);
        GameObject gems = Scene.Add<UILabel>("Gems").gameObject;
        Scene.Button(popupParts[1], shop, "Jewelry_In_Button_Yes", parts[6], gems);
        GameObject grid = Scene.Go("Grid", parts[5]);
        GameObject Price(string name)
        {
            GameObject b = Scene.Go(name, grid);
            Scene.Children(b, 4);
            return Scene.Button(b, shop, "Jewelry_Price_Button", b);
        }
        string[] names = { "J_10_Money", "J_60_Money", "J_150_Money", "J_600_Money", "J_Set_Money", "J_Fire_Money" };
        GameObject[] prices = System.Array.ConvertAll(names, Price);
        EngineHost.Step();
        void Buy(GameObject price)
        {
            EngineHost.Click(price);
            Assert.True(parts[6].activeSelf);
            EngineHost.Click(popupParts[1]);
            EngineHost.Step();
        }

        foreach (GameObject price in prices) Buy(price);
        Assert.Equal(0, menu.Jewelry);
        Assert.Equal(0, menu.police_buy);
        Assert.False(menu.isFireWork || menu.buy_State_2[24] || menu.buy_State_2[21] || shop.noInterstitialAd);
        Assert.False(ServerManager.instance.purchaseProcessPopup.gameObject.activeSelf);

        UnityPurchasing.PaymentHandler = id => true;
        int[] expected = { 10, 70, 220, 820, 970, 1120 };
        for (int i = 0; i < prices.Length; i++)
        {
            Buy(prices[i]);
            Assert.Equal(expected[i], menu.Jewelry);
            Assert.Equal(expected[i].ToString(), InAppPurchaser.Instance.j_text.GetComponent<UILabel>().text);
        }
        Assert.StartsWith("Purchase 150 Gems + Fireman", popupParts[2].GetComponent<UILabel>().text);
        Assert.Equal(1, menu.police_buy);
        Assert.True(menu.isFireWork && menu.buy_State_2[24] && menu.buy_State_2[21] && shop.noInterstitialAd);
        Assert.Equal(40, menu.movie_skip_count);
        Assert.False(prices[4].GetComponent<UIButton>().enabled);
        Assert.True(prices[4].transform.GetChild(3).gameObject.activeSelf);
        EngineHost.Step();
        string backup = File.ReadAllText(Path.Combine(DataFolder, "server", "users", SystemInfo.deviceUniqueIdentifier + ".json"));
        Assert.Contains("\"jewelry\":1120", backup);
    }

    // S5/S3: a coupon set as the server restore sets it is read back from MainMenuManager.localCoupon, saved
    // locally, and read back after a restart, when the lobby's first frame loads the save.
    [Fact]
    public void CouponsAreReadBackWhereTheyWereWrittenAndAfterARestart()
    {
        Scene.Core();
        MainMenuManager menu = Scene.Lobby();
        EngineHost.Step();
        SoundManager.SetCoupon(2, true);
        SoundManager.SetCoupon(3, true);
        SoundManager.SetCoupon(3, false);
        Assert.True(menu.localCoupon[2]);
        Assert.Equal(new[] { false, false, true, false }, new[] { SoundManager.GetCoupon(0), SoundManager.GetCoupon(1), SoundManager.GetCoupon(2), SoundManager.GetCoupon(3) });
        EVNENIADataManager.instance.SaveVELDEZADataToLocal();

        EngineHost.Reset(DataFolder);
        Scene.Core();
        menu = Scene.Lobby();
        Assert.False(SoundManager.GetCoupon(2));
        EngineHost.Step();
        Assert.Equal(new[] { false, false, true, false }, menu.localCoupon);
        Assert.True(SoundManager.GetCoupon(2));
    }

    // S8/L8: music and sound volume and mute and the shop's ad counter are kept across a restart, and the new
    // SoundManager plays with them.
    [Fact]
    public void SoundSettingsAndAdCounterAreKeptAcrossARestart()
    {
        SoundManager.SetMusicVolume(0.25f);
        SoundManager.SetSoundVolume(0.5f);
        SoundManager.SetMusicMuted(true);
        SoundManager.SetAdTime(SoundManager.GetAdTime() + 1);
        SoundManager.SetAdTime(SoundManager.GetAdTime() + 1);

        EngineHost.Reset(DataFolder);
        Assert.Equal(0.25f, SoundManager.GetMusicVolume());
        Assert.Equal(0.5f, SoundManager.GetSoundVolume());
        Assert.True(SoundManager.GetMusicMuted());
        Assert.False(SoundManager.GetSoundMuted());
        Assert.Equal(2, SoundManager.GetAdTime());
        SoundManager.PlayMusic("02_bgm_Start");
        AudioSource music = System.Array.Find(SoundManager.Instance.GetComponents<AudioSource>(), a => a.isPlaying);
        Assert.Equal("02_bgm_Start", music.clip.name);
        Assert.Equal(0.25f, music.volume);
        Assert.True(music.mute);
    }
}
