// Compared with GameStateManager.gameState; the values of IndexManager's 게임_ constants.
public enum GameState
{
    Logo = 0,
    Lobby = 1,
    Play = 2,
    End = 3
}
