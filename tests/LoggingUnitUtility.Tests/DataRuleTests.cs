/*
 * Checks two data rules with xUnit: how ModelFile.Read turns a tab-separated model file into Model
 * objects and falls back when fields are bad, and which models and phase wires LoggingItemManager
 * lists for each unit type and model. The language code passed to TestData.LoadManager decides the
 * item names, as the Japanese names expected with "ja" and the English ones expected with "en"
 * show.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LoggingUnitUtility.Data;
using Xunit;

namespace LoggingUnitUtility.Tests
{
    public class DataRuleTests
    {
        [Fact]
        public void ModelFile_FallsBackOnUnknownUnitTypeBadChannelsAndOtherCodeLengths()
        {
            LoggingItemManager manager = TestData.LoadManager("ja");
            string path = Path.Combine(TestData.NewTempDir(), "Model.dat");
            // The '#' line is expected to be skipped. A's unknown type becomes Single and its
            // channel "x" becomes 1, and B's "0" also becomes 1. A's codes "010" and "02011" leave
            // slots 1 and 2 null, while its four-character codes fill slots 0 and 3.
            File.WriteAllText(path, "#comment\nA\tNoSuchType\tx\tA.dat\t0101\t010\t02011\t0401\nB\tMulti_Ex\t0\nC\tMulti_Bs\t3\n");

            List<Model> models = new ModelFile().Read(path, manager);

            Assert.Equal(new[] { "A", "B", "C" }, models.Select(m => m.ModelName));
            Assert.Equal(Model.UnitTypeEnum.Single, models[0].UnitType);
            Assert.Equal(1, models[0].Channels);
            Assert.Equal(1, models[1].Channels);
            Assert.Equal(3, models[2].Channels);
            Assert.Equal(Config.MaxItemCount, models[0].DefaultItemList.Count);
            Assert.Equal("電圧1", models[0].DefaultItemList[0].ItemName);
            Assert.Null(models[0].DefaultItemList[1]);
            Assert.Null(models[0].DefaultItemList[2]);
            Assert.Equal("電力量", models[0].DefaultItemList[3].ItemName);
            Assert.All(models[1].DefaultItemList, Assert.Null);
        }

        [Fact]
        public void ItemManager_ListsModelsByUnitTypeAndPhaseWiresByFlags()
        {
            LoggingItemManager manager = TestData.LoadManager("en");

            Assert.Equal(new[] { "LU-S1", "LU-B2" }, manager.GetBsModelList().Select(m => m.ModelName));
            Assert.Equal(new[] { "LU-E1" }, manager.GetExModelList().Select(m => m.ModelName));
            Assert.Equal(new[] { "1P2W", "1P3W" }, manager.GetPhaseWireList("LU-S1"));
            Assert.Equal(new[] { "1P3W", "3P3W", "3P4W" }, manager.GetPhaseWireList("LU-B2"));
            Assert.Equal(new[] { "1P2W", "3P3W" }, manager.GetPhaseWireList("LU-E1"));
            // The lower-case "1p2w" is expected to match, so the phase-wire lookup ignores case.
            Assert.Equal(new[] { "Voltage 1", "Current 1", "Power", "Energy" },
                manager.GetLoggingItemList("LU-E1", "1p2w").Select(i => i.ItemName));
        }
    }
}
