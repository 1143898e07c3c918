/// <summary>
/// A static table of integer codes, grouped into separate numeric ranges. Game states use 0 to 3
/// and map modes the 3000s. Menu states use the 10000s and item types the 20000s. Skill and UI
/// codes use the 30000s, then come the 40000s, prefab indexes in the 60000s, doors in the 70000s,
/// font effects in the 80000s, skill effects in the 90000s and item patterns from 100001. Callers
/// compare these values with fields such as GameStateManager.gameState and Items.ownType, so each
/// code must stay unique within the field it is compared against.
/// </summary>
public class IndexManager {
	//sysytemState
	//게임 로고
	public const int 게임_로고 = 0;

	//게임 로비
	public const int 게임_로비 = 1;

	//게임 진행
	public const int 게임_진행 = 2;

	//게임 종료
	public const int 게임_종료 = 3;

	//맵속도
	//Lv.1
	public const int 맵_속도_일반1 = 3000;

	//Lv.2
	public const int 맵_속도_일반2 = 3001;

	//Lv.2
	public const int 맵_속도_2층올라가다 = 3002;

	//Lv.1
	public const int 맵_속도_2층내려가다 = 3003;

	//Lv.1
	public const int 맵_속도_리와인드1 = 3004;

	//Lv.2
	public const int 맵_속도_리와인드2 = 3005;

	/// <summary>
	/// 3006 and 3007 continue the 3000 series after the speed codes, so a new map mode must take
	/// 3008 or above to avoid a collision.
	/// </summary>
	public const int 맵_멈추다 = 3006;

	//이벤트나 다른건 멈추지 않고 맵만 멈춤
	public const int 맵_완전멈추다 = 3007;

	//메인메뉴 state
	public const int 상태_전구 = 10000;
	/// <summary>
	/// Menu state codes run consecutively from 10000 to 10019 with no gaps.
	/// </summary>
	public const int 상태_아이 = 10001;
	public const int 상태_붓 = 10002;
	public const int 상태_교수 = 10003;
	public const int 상태_의사 = 10004;
	public const int 상태_화가 = 10005;
	public const int 상태_운동 = 10006;
	public const int 상태_음악 = 10007;
	public const int 상태_담배 = 10008;
	public const int 상태_업_체력 = 10009;
	public const int 상태_다운_체력 = 10010;
	public const int 상태_업_행복도 = 10011;
	public const int 상태_다운_행복도 = 10012;
	public const int 상태_업_교수 = 10013;
	public const int 상태_업_의사 = 10014;
	public const int 상태_업_화가 = 10015;
	public const int 상태_업_운동 = 10016;
	public const int 상태_업_음악 = 10017;
	public const int 상태_업_돈 = 10018;
	/// <summary>
	/// 10019 closes the menu-state range; a new state would continue at 10020.
	/// </summary>
	public const int 상태_다운_돈 = 10019;


	//아이템 종류
	public const int 아이템_젖병 = 20000;
	/// <summary>
	/// Every value from 20000 to 20028 is used exactly once, but the declarations are not in
	/// numeric order.
	/// </summary>
	public const int 아이템_전구 = 20001;
	public const int 아이템_청진기 = 20002;
	public const int 아이템_독서 = 20003;
	public const int 아이템_운동 = 20004;
	public const int 아이템_그림 = 20005;
	public const int 아이템_음악 = 20006;
	public const int 아이템_돈 = 20007;
	public const int 아이템_역기 = 20008;
	public const int 아이템_럭비 = 20009;
	public const int 아이템_담배 = 20010;
	public const int 아이템_초밥 = 20011;
	public const int 아이템_라면 = 20012;
	public const int 아이템_치킨 = 20013;
	/// <summary>
	/// 20020 and 20021 are declared before 20014 to 20019, which appear shuffled below.
	/// </summary>
	public const int 아이템_신문 = 20020;
	public const int 아이템_시계 = 20021;
	public const int 아이템_똥 = 20014;
	public const int 아이템_장난감 = 20016;
	public const int 아이템_애기사랑 = 20015;
	public const int 아이템_쓰레기봉투 = 20018;
	public const int 아이템_빗자루 = 20019;
	public const int 아이템_옷무더기 = 20017;
	public const int 아이템_큰꽃구매 = 20022;
	public const int 아이템_작은꽃구매 = 20023;
	public const int 아이템_자동차구매_1 = 20024;
	public const int 아이템_자동차구매_2 = 20025;
	public const int 아이템_자동차구매_3 = 20026;
	public const int 아이템_자동차구매_4 = 20027;
	/// <summary>
	/// Items treats a match on this code specially: the item drifts on its own each frame, counts
	/// toward a jewel total and plays its own sounds, and the coin patterns play a sound when it
	/// turns visible.
	/// </summary>
	public const int 아이템_보석 = 20028;

	//스킬 UI Type
	public const int 운동 = 30000;
	/// <summary>
	/// UI type codes 30000 to 30002 share the 30000s with the skill types and status UI codes that
	/// follow.
	/// </summary>
	public const int 음악 = 30001;
	public const int 그림 = 30002;

	//스킬 Type
	public const int 행동스킬 = 30003;
	public const int 친구스킬 = 30004;
	public const int 가족스킬 = 30005;
	public const int 행동스킬활성화_1 = 30006;
	public const int 행동스킬활성화_2 = 30007;
	public const int 행동스킬활성화_3 = 30008;
	public const int 친구스킬활성화 = 30009;
	/// <summary>
	/// Skill type codes run from 30003 to 30010 without repeats.
	/// </summary>
	public const int 가족스킬활성화 = 30010;
	
	//게임상태UI
	public const int 체력수치UI = 30011;
	/// <summary>
	/// Status UI codes continue the same series directly, from 30011 to 30014.
	/// </summary>
	public const int 행복도수치UI = 30012;
	public const int 돈UI = 30013;
	public const int 캐시UI = 30014;

	//각종 배열 인덱스

	//아기
	public const int 행동_아기_졸기 = 40000;
	/// <summary>
	/// Only two codes sit in the 40000s, and they are consecutive from 40000.
	/// </summary>
	public const int 행동_외향_애기 = 40001;

	//프리팹 인덱스
	public const int 상호작용_부모 = 60000;
	/// <summary>
	/// Prefab indexes span 60000 to 60153 with no value declared twice, but several values are
	/// skipped, so a code's value is not its position in this list.
	/// </summary>
	public const int 상호작용_미끄럼틀 = 60001;
	public const int 상호작용_멍멍이 = 60002;
	public const int 상호작용_동생 = 60003;
	public const int 상호작용_낙서 = 60004;
	public const int 상호작용_취미_축구 = 60005;
	public const int 상호작용_취미_색소폰 = 60006;
	public const int 상호작용_취미_기타 = 60007;
	public const int 상호작용_취미_그림 = 60008;
	public const int 상호작용_일진 = 60009;
	public const int 상호작용_학생_친구1 = 60010;
	public const int 상호작용_학생_친구2 = 60011;
	public const int 상호작용_학생_친구3 = 60012;
	public const int 상호작용_학생_친구4 = 60013;
	public const int 상호작용_만화책 = 60014;
	public const int 상호작용_말뚝박기 = 60015;
	public const int 상호작용_자판기 = 60016;
	public const int 상호작용_신입사원 = 60017;
	public const int 상호작용_신입사원_끝 = 60018;
	public const int 상호작용_복사기_청년 = 60019;
	public const int 상호작용_회사원친구 = 60020;
	public const int 상호작용_회사원이벤트 = 60021;
	public const int 상호작용_회사원히어로 = 60022;
	public const int 상호작용_안두인 = 60023;
	public const int 상호작용_의사친구 = 60024;
	/// <summary>
	/// 60025 is unassigned; numbering jumps from 60024 to 60026.
	/// </summary>
	public const int 상호작용_의사이벤트 = 60026;
	public const int 상호작용_교수친구 = 60027;
	public const int 상호작용_교수이벤트 = 60028;
	/// <summary>
	/// 60029 to 60032 and 60035 to 60036 are unassigned around these codes.
	/// </summary>
	public const int 상호작용_화가이벤트 = 60033;
	public const int 상호작용_화가친구 = 60034;
	public const int 상호작용_축구선수이벤트 = 60037;
	public const int 상호작용_축구선수친구 = 60038;
	public const int 상호작용_경찰친구 = 60039;
	/// <summary>
	/// 60040 and 60044 are skipped around these codes, and 60046, 60047 and 60050 further below.
	/// </summary>
	public const int 상호작용_경찰범인 = 60041;
	public const int 상호작용_범인모습 = 60042;
	public const int 상호작용_범인삭제박스 = 60043;
	public const int 상호작용_노동자친구 = 60045;
	public const int 상호작용_노동자이벤트 = 60048;
	public const int 상호작용_가수친구 = 60049;
	public const int 상호작용_가수이벤트 = 60051;
	public const int 상호작용_합동공연 = 60052;
	public const int 상호작용_큰꽃 = 60053;
	public const int 상호작용_작은꽃 = 60054;
	public const int 상호작용_스포츠카 = 60055;
	public const int 상호작용_세단차 = 60056;
	public const int 상호작용_작은차 = 60057;
	public const int 상호작용_트럭 = 60058;
	public const int 상호작용_자동차걸 = 60059;
	public const int 상호작용_탑승스포츠카 = 60060;
	public const int 상호작용_탑승세단카 = 60061;
	public const int 상호작용_탑승작은카 = 60062;
	public const int 상호작용_탑승트럭 = 60063;
	public const int 상호작용_탑승버스 = 60064;
	public const int 상호작용_탑승타요버스 = 60065;
	public const int 상호작용_부인1 = 60066;
	public const int 상호작용_부인2 = 60067;
	public const int 상호작용_부인3 = 60068;
	public const int 상호작용_부인4 = 60069;
	public const int 상호작용_부인5 = 60070;
	public const int 상호작용_부인6 = 60071;
	public const int 상호작용_부인7 = 60072;
	public const int 상호작용_부인8 = 60073;
	/// <summary>
	/// 60074 to 60076 are unassigned before this code.
	/// </summary>
	public const int 상호작용_자동차생성충돌 = 60077;
	public const int 상호작용_신혼집생성 = 60078;
	public const int 상호작용_노총각모듈 = 60079;
	public const int 상호작용_신혼집계단 = 60080;
	public const int 상호작용_신혼집입장 = 60081;
	public const int 상호작용_늙은개 = 60082;
	public const int 상호작용_신혼집1층모듈 = 60083;
	public const int 상호작용_신혼집2층모듈 = 60084;
	public const int 상호작용_직장인중년모듈 = 60085;
	public const int 상호작용_중년직장인물통 = 60086;
	public const int 상호작용_중년직장인복사기 = 60087;
	public const int 상호작용_중년안기모 = 60088;
	public const int 상호작용_중년여자사원 = 60089;
	public const int 상호작용_중년화가이벤트 = 60090;
	public const int 상호작용_중년의사이벤트 = 60091;
	public const int 상호작용_중년가수이벤트 = 60092;
	public const int 상호작용_중년경찰이벤트 = 60093;
	public const int 상호작용_중년축구선수이벤트 = 60094;
	public const int 상호작용_중년교수이벤트 = 60095;
	/// <summary>
	/// 60096, 60098 and 60099 are skipped; from 60100 the list runs without gaps to 60153.
	/// </summary>
	public const int 상호작용_중년노동자이벤트 = 60097;
	public const int 상호작용_중간집 = 60100;
	public const int 상호작용_부자집 = 60101;
	public const int 상호작용_중년노년모듈 = 60102;
	public const int 상호작용_노년반복모듈 = 60103;
	public const int 상호작용_거지부인 = 60104;
	public const int 상호작용_중간부인 = 60105;
	public const int 상호작용_부자부인 = 60106;
	public const int 상호작용_거지죽음 = 60107;
	public const int 상호작용_중간죽음 = 60108;
	public const int 상호작용_부자죽음 = 60109;
	public const int 상호작용_죽음맵트리거 = 60110;
	public const int 상호작용_아기맵변경 = 60111;
	public const int 상호작용_맵중간 = 60112;
	/// <summary>
	/// Unlike its neighbors, this code lacks the 상호작용_ prefix but still sits in the 60000s prefab
	/// range.
	/// </summary>
	public const int 맵뷰작용 = 60113;
	public const int 상호작용_설날부모님 = 60114;
	public const int 상호작용_자전거 = 60115;
	public const int 상호작용_벚나무 = 60116;
	public const int 상호작용_여행지 = 60117;
	public const int 상호작용_가정주부모듈 = 60118;
	public const int 상호작용_가정주무중년모듈 = 60119;
	public const int 상호작용_주부오브젝트_1 = 60120;
	public const int 상호작용_주부오브젝트_2 = 60121;
	public const int 상호작용_주부돈_1 = 60122;
	public const int 상호작용_주부돈_2 = 60123;
	public const int 상호작용_늙은친구 = 60124;
	public const int 상호작용_백의의천사 = 60125;
	public const int 상호작용_거지문 = 60126;
	public const int 상호작용_늙은거지 = 60127;
	public const int 상호작용_거지와이프죽음 = 60128;
	public const int 상호작용_노말와이프죽음 = 60129;
	public const int 상호작용_부자와이프죽음 = 60130;
	public const int 상호작용_노년종료모듈 = 60131;
	public const int 상호작용_노년입장모듈 = 60132;
	public const int 상호작용_어항 = 60133;
	public const int 상호작용_가족사진 = 60134;
	public const int 상호작용_화분 = 60135;
	public const int 상호작용_소방관친구 = 60136;
	public const int 상호작용_소방관작은불 = 60137;
    public const int 상호작용_소방관큰불 = 60138;
	public const int 상호작용_소방관계단 = 60139;
	public const int 상호작용_소방관시민구출 = 60140;
	public const int 상호작용_소방관동료구출 = 60141;
	/// <summary>
	/// The eight 임신 codes, 60142 to 60149, are numbered 1 to 8 in the same order as 부인1 to 부인8 at
	/// 60066 to 60073.
	/// </summary>
	public const int 상호작용_부인1_임신 = 60142;
	public const int 상호작용_부인2_임신 = 60143;
	public const int 상호작용_부인3_임신 = 60144;
	public const int 상호작용_부인4_임신 = 60145;
	public const int 상호작용_부인5_임신 = 60146;
	public const int 상호작용_부인6_임신 = 60147;
	public const int 상호작용_부인7_임신 = 60148;
	public const int 상호작용_부인8_임신 = 60149;
	public const int 상호작용_허스키 = 60150;
	public const int 상호작용_레브라도 = 60151;
	public const int 상호작용_황금돼지 = 60152;
	public const int 상호작용_잡스PPT = 60153;

	//문 인덱스
	public const int 유아아동문 = 70000;
	/// <summary>
	/// Door codes run consecutively from 70000 to 70016; the blank line before 아동시작문 does not start
	/// a new range.
	/// </summary>
	public const int 아동학생문 = 70001;
	public const int 복도교실문 = 70002;
	public const int 교실복도문 = 70003;
	public const int 학생어른문 = 70004;
	public const int 중년노년문 = 70005;
	public const int 프러포즈문 = 70006;
	public const int 리와인드종료 = 70007;
	public const int 자동차탑승 = 70008;
	public const int 자동차중간 = 70009;
	public const int 자동차하차 = 70010;
	public const int 부동산가격체크 = 70011;

	public const int 아동시작문 = 70012;
	public const int 유아아이템시작 = 70013;
	public const int 유아아이템종료 = 70014;
	public const int 아동아이템시작 = 70015;
	public const int 아동아이템종료 = 70016;

	
	//폰트 효과 인덱스

	//아동
	public const int 폰트효과_새강아지친구 = 80000;
	/// <summary>
	/// Font-effect codes run from 80000 to 80025 in declaration order without gaps, across all the
	/// groups marked by the comments.
	/// </summary>
	public const int 폰트효과_아동전구효과 = 80001;
	public const int 폰트효과_아동동생효과 = 80002;
	public const int 폰트효과_아동낙서효과 = 80003;

	//학생
	public const int 폰트효과_새친구 = 80004;

	//청년
	public const int 폰트효과_꺼져 = 80005;
	public const int 폰트효과_대성공 = 80006;
	public const int 폰트효과_성공 = 80007;
	public const int 폰트효과_실패 = 80008;
	public const int 폰트효과_HUU = 80009;
	public const int 폰트효과_SORRY = 80010;
	public const int 폰트효과_CLAP = 80011;
	public const int 폰트효과_HMMM = 80012;
	public const int 폰트효과_NICE = 80013;
	public const int 폰트효과_OPPS = 80014;
	public const int 폰트효과_SOCCER = 80015;
	public const int 폰트효과_SUCCESS = 80016;
	public const int 폰트효과_OTL = 80017;
	public const int 폰트효과_YEAH = 80018;
	//중년
	public const int 폰트효과_BUSTED = 80019;
	public const int 폰트효과_BUY = 80020;
	//노년
	public const int 폰트효과_TT = 80021;
	public const int 폰트효과_THANKYOU = 80022;
	public const int 폰트효과_HELLOSIR = 80023;
	public const int 폰트효과_OHMY = 80024;
	public const int 폰트효과_HERO = 80025;

	//스킬 효과
	public const int 스킬_획득_화가 = 90000;
	/// <summary>
	/// Skill-effect codes 90000 to 90007 are consecutive; the four 획득 codes come first, and the
	/// four 사용 codes repeat them in the same order.
	/// </summary>
	public const int 스킬_획득_운동 = 90001;
	public const int 스킬_획득_기타 = 90002;
	public const int 스킬_획득_색소폰 = 90003;
	public const int 스킬_사용_화가 = 90004;
	public const int 스킬_사용_운동 = 90005;
	public const int 스킬_사용_기타 = 90006;
	public const int 스킬_사용_색소폰 = 90007;

	//아이템 패턴
	public const int 아이템패턴_아기 = 100001;
	/// <summary>
	/// Item-pattern codes start at 100001, not 100000, and run consecutively to 100007.
	/// </summary>
	public const int 아이템패턴_아동 = 100002;
	public const int 아이템패턴_학생 = 100003;
	public const int 아이템패턴_청년 = 100004;
	public const int 아이템패턴_주부 = 100005;
	public const int 아이템패턴_중년 = 100006;
	public const int 아이템패턴_노년 = 100007;
}
