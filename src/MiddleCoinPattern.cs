/*
 * The coin pattern of the middle age stage: it lays and shows its coins as StudentCoinPattern does.
 */
public class MiddleCoinPattern : StudentCoinPattern
{
}
