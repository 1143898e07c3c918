/*
 * Picks one text for the rewind label through three nested choices: the player's character type,
 * then the family skill level tier, then the player's happiness band. That gives five types by
 * three tiers by three bands, 45 TextManager fields in all. The chosen string is written straight
 * into RewindManager.Ins.RewindLabel.text, so the label shows whatever the last call selected. A
 * separate check reports whether an interaction ID is one of a fixed set of values. Neither method
 * keeps state of its own; the first reads shared singletons, so PlayerStateManager,
 * PlayerSkillManager, RewindManager and TextManager must all be live before it runs.
 */
using UnityEngine;
using DG.Tweening;

public partial class PlayerObjects : MonoBehaviour
{
    /// <summary>
    /// Sets the rewind label text and returns nothing. The label is assigned only when the
    /// character type matches one of the five branches below, so any other CharacterType value
    /// leaves the previous text in place. Each branch reads familySkillLevel and playerHappy again
    /// at every comparison instead of caching them.
    /// </summary>
    private void RewindPragnentWife()
    {
        // Character type comes from a static field on PlayerStateManager, while happiness comes
        // from its Instance, so both must be set before the intended text can be chosen.
        if (PlayerStateManager.playerCharacterType == CharacterType.Basic)
        {
            // Skill tiers are tested from the top down with >=, so 7 and above is the top tier, 4
            // to 6 is the middle tier, and anything below 4 is the lowest, including zero or
            // negative levels. For example, a familySkillLevel of 5 fails this test and passes the
            // next one.
            if (PlayerSkillManager.instance.familySkillLevel >= 7)
            {
                // Happiness bands follow the same pattern: 0.66 or more is the top band, 0.33 up
                // to just under 0.66 is the middle, and anything lower, including negatives, is
                // the bottom. Exactly 0.66 lands in the top band; 0.5 falls to the middle line.
                if (PlayerStateManager.Instance.playerHappy >= 0.66f) RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_임신했을때_스킬상_행복상_한국;
                else if (PlayerStateManager.Instance.playerHappy >= 0.33f) RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_임신했을때_스킬상_행복중_한국;
                else RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_임신했을때_스킬상_행복하_한국;
            }
            else if (PlayerSkillManager.instance.familySkillLevel >= 4)
            {
                // Continuing the example, level 5 with happiness 0.5 ends on the 스킬중_행복중 field for
                // this character type.
                if (PlayerStateManager.Instance.playerHappy >= 0.66f) RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_임신했을때_스킬중_행복상_한국;
                else if (PlayerStateManager.Instance.playerHappy >= 0.33f) RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_임신했을때_스킬중_행복중_한국;
                else RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_임신했을때_스킬중_행복하_한국;
            }
            else
            {
                // This lowest tier catches every level under 4, so a level of 0 reaches these
                // three lines, and its band is still chosen by happiness.
                if (PlayerStateManager.Instance.playerHappy >= 0.66f) RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_임신했을때_스킬하_행복상_한국;
                else if (PlayerStateManager.Instance.playerHappy >= 0.33f) RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_임신했을때_스킬하_행복중_한국;
                else RewindManager.Ins.RewindLabel.text = TextManager.Ins.기본_임신했을때_스킬하_행복하_한국;
            }
        }
        else if (PlayerStateManager.playerCharacterType == CharacterType.Outside)
        {
            // The Outside branch repeats the same tier and band thresholds and differs only in the
            // prefix of the TextManager fields it reads. A threshold change must be made in all
            // five branches to keep them consistent.
            if (PlayerSkillManager.instance.familySkillLevel >= 7)
            {
                if (PlayerStateManager.Instance.playerHappy >= 0.66f) RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_임신했을때_스킬상_행복상_한국;
                else if (PlayerStateManager.Instance.playerHappy >= 0.33f) RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_임신했을때_스킬상_행복중_한국;
                else RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_임신했을때_스킬상_행복하_한국;
            }
            else if (PlayerSkillManager.instance.familySkillLevel >= 4)
            {
                if (PlayerStateManager.Instance.playerHappy >= 0.66f) RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_임신했을때_스킬중_행복상_한국;
                else if (PlayerStateManager.Instance.playerHappy >= 0.33f) RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_임신했을때_스킬중_행복중_한국;
                else RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_임신했을때_스킬중_행복하_한국;
            }
            else
            {
                if (PlayerStateManager.Instance.playerHappy >= 0.66f) RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_임신했을때_스킬하_행복상_한국;
                else if (PlayerStateManager.Instance.playerHappy >= 0.33f) RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_임신했을때_스킬하_행복중_한국;
                else RewindManager.Ins.RewindLabel.text = TextManager.Ins.외향_임신했을때_스킬하_행복하_한국;
            }
        }
        else if (PlayerStateManager.playerCharacterType == CharacterType.Inside)
        {
            // The Inside branch uses the same 7 and 4 tier cut-offs and the same 0.66 and 0.33
            // happiness cut-offs as the branches above.
            if (PlayerSkillManager.instance.familySkillLevel >= 7)
            {
                if (PlayerStateManager.Instance.playerHappy >= 0.66f) RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_임신했을때_스킬상_행복상_한국;
                else if (PlayerStateManager.Instance.playerHappy >= 0.33f) RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_임신했을때_스킬상_행복중_한국;
                else RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_임신했을때_스킬상_행복하_한국;
            }
            else if (PlayerSkillManager.instance.familySkillLevel >= 4)
            {
                if (PlayerStateManager.Instance.playerHappy >= 0.66f) RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_임신했을때_스킬중_행복상_한국;
                else if (PlayerStateManager.Instance.playerHappy >= 0.33f) RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_임신했을때_스킬중_행복중_한국;
                else RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_임신했을때_스킬중_행복하_한국;
            }
            else
            {
                if (PlayerStateManager.Instance.playerHappy >= 0.66f) RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_임신했을때_스킬하_행복상_한국;
                else if (PlayerStateManager.Instance.playerHappy >= 0.33f) RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_임신했을때_스킬하_행복중_한국;
                else RewindManager.Ins.RewindLabel.text = TextManager.Ins.내향_임신했을때_스킬하_행복하_한국;
            }
        }
        else if (PlayerStateManager.playerCharacterType == CharacterType.Analyst)
        {
            // The Analyst branch follows the identical nine-way layout, so its top-tier, top-band
            // case needs a level of at least 7 and happiness of at least 0.66.
            if (PlayerSkillManager.instance.familySkillLevel >= 7)
            {
                if (PlayerStateManager.Instance.playerHappy >= 0.66f) RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_임신했을때_스킬상_행복상_한국;
                else if (PlayerStateManager.Instance.playerHappy >= 0.33f) RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_임신했을때_스킬상_행복중_한국;
                else RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_임신했을때_스킬상_행복하_한국;
            }
            else if (PlayerSkillManager.instance.familySkillLevel >= 4)
            {
                if (PlayerStateManager.Instance.playerHappy >= 0.66f) RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_임신했을때_스킬중_행복상_한국;
                else if (PlayerStateManager.Instance.playerHappy >= 0.33f) RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_임신했을때_스킬중_행복중_한국;
                else RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_임신했을때_스킬중_행복하_한국;
            }
            else
            {
                if (PlayerStateManager.Instance.playerHappy >= 0.66f) RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_임신했을때_스킬하_행복상_한국;
                else if (PlayerStateManager.Instance.playerHappy >= 0.33f) RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_임신했을때_스킬하_행복중_한국;
                else RewindManager.Ins.RewindLabel.text = TextManager.Ins.분석_임신했을때_스킬하_행복하_한국;
            }
        }
        else if (PlayerStateManager.playerCharacterType == CharacterType.Emotion)
        {
            // Emotion is the last type tested, and there is no final else after it, so a type
            // outside these five falls through without any assignment.
            if (PlayerSkillManager.instance.familySkillLevel >= 7)
            {
                if (PlayerStateManager.Instance.playerHappy >= 0.66f) RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_임신했을때_스킬상_행복상_한국;
                else if (PlayerStateManager.Instance.playerHappy >= 0.33f) RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_임신했을때_스킬상_행복중_한국;
                else RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_임신했을때_스킬상_행복하_한국;
            }
            else if (PlayerSkillManager.instance.familySkillLevel >= 4)
            {
                if (PlayerStateManager.Instance.playerHappy >= 0.66f) RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_임신했을때_스킬중_행복상_한국;
                else if (PlayerStateManager.Instance.playerHappy >= 0.33f) RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_임신했을때_스킬중_행복중_한국;
                else RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_임신했을때_스킬중_행복하_한국;
            }
            else
            {
                if (PlayerStateManager.Instance.playerHappy >= 0.66f) RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_임신했을때_스킬하_행복상_한국;
                else if (PlayerStateManager.Instance.playerHappy >= 0.33f) RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_임신했을때_스킬하_행복중_한국;
                else RewindManager.Ins.RewindLabel.text = TextManager.Ins.감정_임신했을때_스킬하_행복하_한국;
            }
        }
    }

    /// <summary>
    /// Returns true only when interactionID equals one of 51 hard-coded values, and false for any
    /// other int, including zero and negatives.
    /// </summary>
    public bool IsReallyInteractionObject(int interactionID)
    {
        // The IDs are compared one by one with short-circuit ||, so evaluation stops at the first
        // match. The list is not sorted, so a new ID can go anywhere in the chain, and a repeated
        // ID would not change the result.
        if (interactionID == 60128 ||
            interactionID == 60129 ||
            interactionID == 60130 ||
            interactionID == 60001 ||
            interactionID == 60002 ||
            interactionID == 60004 ||
            interactionID == 60014 ||
            interactionID == 60015 ||
            interactionID == 60019 ||
            interactionID == 60021 ||
            interactionID == 60026 ||
            interactionID == 60028 ||
            interactionID == 60033 ||
            interactionID == 60037 ||
            interactionID == 60048 ||
            interactionID == 60051 ||
            interactionID == 60086 ||
            interactionID == 60087 ||
            interactionID == 60090 ||
            interactionID == 60091 ||
            interactionID == 60092 ||
            interactionID == 60093 ||
            interactionID == 60094 ||
            interactionID == 60095 ||
            interactionID == 60097 ||
            interactionID == 60121 ||
            interactionID == 60041 ||
            interactionID == 60107 ||
            interactionID == 60066 ||
            interactionID == 60067 ||
            interactionID == 60068 ||
            interactionID == 60069 ||
            interactionID == 60070 ||
            interactionID == 60071 ||
            interactionID == 60072 ||
            interactionID == 60073 ||
            interactionID == 60110 ||
            interactionID == 60137 ||
            interactionID == 60138 ||
            interactionID == 60142 ||
            interactionID == 60143 ||
            interactionID == 60144 ||
            interactionID == 60145 ||
            interactionID == 60146 ||
            interactionID == 60147 ||
            interactionID == 60148 ||
            interactionID == 60149 ||
            interactionID == 60150 ||
            interactionID == 60151 ||
            interactionID == 60152 ||
            interactionID == 60153)
        {
            return true;
        }
        // Reached for every ID that matched none of the values above.
        return false;
    }
}
