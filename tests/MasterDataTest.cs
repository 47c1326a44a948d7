/*
 * Checks that scene start-up fills every table of the shared master data and that a few known
 * rows, such as weapon 01001 with a positive attack, arrive intact.
 */
using System.Collections;
using System.Reflection;
using Xunit;

public class MasterDataTest : SceneTestBase
{
    [Fact]
    public void InitProcessLoadsEveryTableIntoCommonMstData()
    {
        MstData mstData = common.mstData;
        foreach (FieldInfo field in typeof(MstData).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            // Every public instance field declared on MstData is cast to IList, so a field that is
            // null, empty or not a list fails the test.
            Assert.NotEmpty((IList)field.GetValue(mstData));
        }
        Assert.Contains(mstData.mstWeapon, w => w.weaponId == "01001" && w.attack > 0);
        Assert.Contains(mstData.mstStage, s => s.scenarioId == 1 && s.chapterId == 1 && s.stageId == 1);
        Assert.Contains(mstData.mstCharacter, c => c.characterId == "001");
        Assert.Contains(mstData.mstCharacterReinforce, r => r.reinforceId == "001");
    }
}
