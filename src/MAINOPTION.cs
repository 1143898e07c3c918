// Indices into MainMenuManager.buy_State_2: a job's pay item (ANGRY 26, DJ 29 as GameStateManager reads) or its other tile item (AdultTileManager) for its job event,
// e.g. 60019 clerk 22, 60033 artist 20, 60048 worker 23; school items 11/12 for friend events; puppy 46; 30, the one slot nothing else reads, for cooking.
public enum MAINOPTION
{
    CAKE = 11,
    RABBIT = 12,
    GAMBLE = 16,
    POLICE = 20,
    BUSINESS = 22,
    LOTTERY = 23,
    ANGRY = 26,
    ACTIVE = 27,
    SOCCER = 28,
    DJ = 29,
    COOK = 30,
    DOG = 46
}
