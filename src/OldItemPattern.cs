/*
 * The coin pattern of the old age stage: it lays and shows its coins as StudentCoinPattern does.
 */
public class OldItemPattern : StudentCoinPattern
{
}
