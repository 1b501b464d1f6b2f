/*
 * The Lua bindings are tested end to end. Each test makes a LuaState, registers the wrapped C#
 * types with LuaBinder.Bind, passes objects in through the state's indexer, runs Lua with DoString
 * or DoFile, and reads globals back. The tests check field reads and writes with their type
 * conversions, the error text for wrong arguments both through pcall and as a thrown LuaException,
 * and Lua functions used as a scroller data source and as ad event handlers. They also cover
 * static fields read and replaced from Lua. Static state a test changes, LuaConst.luaDir and
 * UnionAdMgr.unionQueue, is cleared first or put back in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LuaInterface;
using UnityEngine;
using Xunit;

public class LuaTests
{
    /// <summary>
    /// Bind has to run before Lua names any C# type such as FrameWorkUI or UnionAdMgr. The caller
    /// owns the state and disposes it.
    /// </summary>
    static LuaState Bound()
    {
        LuaState lua = new LuaState();
        LuaBinder.Bind(lua);
        return lua;
    }

    [Fact]
    public void ScriptsAreFoundUnderLuaConstLuaDir()
    {
        // A fresh folder under the temp path keeps the two scripts apart from any other run. It is
        // deleted in finally.
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        // require('Helper') has to resolve to Helper.lua in the same folder, so answer becomes 21
        // * 2 = 42.
        File.WriteAllText(Path.Combine(dir, "Main.lua"), "answer = require('Helper') * 2");
        File.WriteAllText(Path.Combine(dir, "Helper.lua"), "return 21");
        string luaDirWas = LuaConst.luaDir;
        LuaConst.luaDir = dir;
        try
        {
            using (LuaState lua = Bound())
            {
                lua.DoFile("Main.lua");
                // Lua integers come back to C# as long, hence 42L rather than 42.
                Assert.Equal(42L, lua["answer"]);
                LuaException missing = Assert.Throws<LuaException>(() => lua.DoFile("Missing.lua"));
                // The error for a file that isn't there includes the folder that was searched.
                Assert.Contains(dir, missing.Message);
            }
        }
        finally
        {
            // luaDir is static, so it is restored before other tests load scripts.
            LuaConst.luaDir = luaDirWas;
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void ACellViewIsReadWrittenRefreshedAndComparedFromLua()
    {
        FrameWorkUI.EnhancedScrollerCellView cell = new GameObject("Cell").AddComponent<FrameWorkUI.EnhancedScrollerCellView>();
        using (LuaState lua = Bound())
        using (Log log = new Log())
        {
            lua["cell"] = cell;
            lua["sameCell"] = cell;
            lua["otherCell"] = new GameObject("OtherCell").AddComponent<FrameWorkUI.EnhancedScrollerCellView>();
            lua.DoString(@"
                cell.cellIdentifier = 'Item'
                cell.cellIndex = 2.9
                cell.dataIndex = 5
                cell.active = true
                cell:RefreshCellView()
                read = cell.cellIdentifier .. cell.cellIndex .. cell.dataIndex .. tostring(cell.active)
                equal, different = cell == sameCell, cell == otherCell");
            Assert.Equal("Item", cell.cellIdentifier);
            // The 2.9 written from Lua lands in the int field as 2, truncated rather than rounded.
            // That is why read holds 'Item' .. 2 .. 5 .. 'true' = "Item25true".
            Assert.Equal(2, cell.cellIndex);
            Assert.True(cell.active);
            Assert.Equal("Item25true", lua["read"]);
            Assert.Contains("RefreshCellView Item cellIndex 2 dataIndex 5", log.Out);
            // == between two handles to the same cell is true, and with another cell it is false,
            // so equality follows the C# object.
            Assert.Equal(true, lua["equal"]);
            Assert.Equal(false, lua["different"]);
        }
    }

    [Fact]
    public void WrongArgumentsAreLuaErrorsThatPcallCatches()
    {
        using (LuaState lua = Bound())
        {
            lua["cell"] = new GameObject("Cell").AddComponent<FrameWorkUI.EnhancedScrollerCellView>();
            lua["ads"] = new UnionAdMgr();
            // message runs f under pcall and returns the error text, or 'no error' if f succeeds,
            // so each global below holds the message the binding raised.
            lua.DoString(@"
                local function message(f, ...) local ok, e = pcall(f, ...) return ok and 'no error' or e end
                count = message(cell.RefreshCellView)
                number = message(function() cell.cellIndex = 'x' end)
                boolean = message(function() cell.active = 1 end)
                object = message(cell.RefreshCellView, ads)
                event = message(function() ads.unionRewardAdHandler = print end)
                field = message(function() cell.missing = 1 end)");
            // Called with a dot and no self, RefreshCellView counts 0 arguments. Called with a
            // colon and one extra argument, it counts 2, so self is counted.
            Assert.Equal("no overload for method takes '0' arguments, expected 1", lua["count"]);
            // Field writes check the Lua type. A string is refused for the int cellIndex and a
            // number for the bool active, with no conversion between them.
            Assert.EndsWith("bad argument #2 (number expected, got string)", (string)lua["number"]);
            Assert.EndsWith("bad argument #2 (boolean expected, got number)", (string)lua["boolean"]);
            // Passing a UnionAdMgr where a cell is expected is refused by type name.
            Assert.Equal("bad argument #1 (FrameWorkUI.EnhancedScrollerCellView expected, got UnionAdMgr)", lua["object"]);
            // An event can't be assigned a plain function. Handlers are added by writing back
            // handler + f, as the ad manager test does.
            Assert.EndsWith("can only appear on the left hand side of += or -= when used outside of the type 'UnionAdMgr'", (string)lua["event"]);
            // Writing an unknown member is an error, and no new field is created on the object.
            Assert.EndsWith("field or property 'missing' does not exist", (string)lua["field"]);
            // Without pcall, the same kind of error surfaces in C# as a LuaException from
            // DoString.
            LuaException uncaught = Assert.Throws<LuaException>(() => lua.DoString("cell:RefreshCellView(1)"));
            Assert.Contains("no overload for method takes '2' arguments", uncaught.Message);
        }
    }

    [Fact]
    public void AScrollerDataSourceIsBuiltFromThreeLuaFunctions()
    {
        FrameWorkUI.EnhancedScroller scroller = new GameObject("List").AddComponent<FrameWorkUI.EnhancedScroller>();
        FrameWorkUI.EnhancedScrollerCellView cell = new GameObject("Cell").AddComponent<FrameWorkUI.EnhancedScrollerCellView>();
        using (LuaState lua = Bound())
        {
            lua["scroller"] = scroller;
            lua["cell"] = cell;
            lua.DoString(@"
                source = FrameWorkUI.EnhancedScrollerLuaDelegate.New(
                    function(s) assert(s == scroller) return 3 end,
                    function(s, dataIndex) return 10 * dataIndex + 0.5 end,
                    function(s, dataIndex, cellIndex) cell.dataIndex, cell.cellIndex = dataIndex, cellIndex return cell end)
                count, size = source:GetNumberOfCells(scroller), source:GetCellViewSize(scroller, 2)
                view = source:GetCellView(scroller, 7, 1)
                sizeFunc = source.GetCellViewSizeFunc
                source.GetNumberOfCellsFunc = function(s) return 8 end
                replaced = source:GetNumberOfCells(scroller)
                twoArguments = select(2, pcall(FrameWorkUI.EnhancedScrollerLuaDelegate.New, print, print))
                source.GetNumberOfCellsFunc = function(s) error('no data') end
                failed = select(2, pcall(source.GetNumberOfCells, source, scroller))");
            Assert.Equal(3L, lua["count"]);
            // GetCellViewSize(scroller, 2) runs the second function: 10 * 2 + 0.5 = 20.5, a double
            // on the Lua side. From C#, index 3 gives 30.5 as a float.
            Assert.Equal(20.5, lua["size"]);
            Assert.Same(cell, lua["view"]);
            // GetCellView(scroller, 7, 1) passes dataIndex 7 and cellIndex 1 on to the third
            // function, which writes them onto the cell it returns.
            Assert.Equal(7, cell.dataIndex);
            Assert.Equal(1, cell.cellIndex);
            // A replacement GetNumberOfCellsFunc set from Lua is used on the next call, giving 8
            // instead of 3.
            Assert.Equal(8L, lua["replaced"]);
            FrameWorkUI.EnhancedScrollerLuaDelegate source = (FrameWorkUI.EnhancedScrollerLuaDelegate)lua["source"];
            // The function Lua read from the source is the same object the C# property holds.
            Assert.Same(source.GetCellViewSizeFunc, lua["sizeFunc"]);
            Assert.Equal(30.5f, source.GetCellViewSize(scroller, 3));
            // New with only two functions fails as a whole constructor error.
            Assert.Equal("invalid arguments to ctor method: FrameWorkUI.EnhancedScrollerLuaDelegate.New", lua["twoArguments"]);
            // An error raised inside the Lua callback passes up through the C# GetNumberOfCells
            // call and reaches pcall with its text.
            Assert.Contains("no data", (string)lua["failed"]);
        }
    }

    [Fact]
    public void TheAdManagerIsDrivenFromLua()
    {
        // The static queue may still hold actions from an earlier test. Clearing it keeps
        // UpdateCheck to this test's own loads.
        UnionAdMgr.unionQueue.Clear();
        using (LuaState lua = Bound())
        using (Log log = new Log())
        {
            // Instance returns one shared object and New a different one. Loads complete only when
            // UpdateCheck runs the queued work, so the reward ad is ready only after it runs and
            // is no longer ready once shown. The video handler is wrapped with the self table {
            // name = 'video' }. The empty BannerID makes the banner load report an error through
            // onReward. After both handlers are removed, the later loads still run but add nothing
            // to got.
            lua.DoString(@"
                ads = UnionAdMgr.Instance()
                same = ads == UnionAdMgr.Instance() and ads ~= UnionAdMgr.New()
                ads.RewardAdID, ads.FullScreenVideoID, ads.BannerID = 'r', 'v', ''
                got = {}
                local function onReward(code, msg) got[#got + 1] = code .. ' ' .. msg end
                local onVideo = UnionAdMgr.UnionFullScreenHandler(function(self, code, msg) got[#got + 1] = self.name .. ' ' .. msg end, { name = 'video' })
                ads.unionRewardAdHandler = ads.unionRewardAdHandler + onReward
                ads.unionFullScreenHandler = ads.unionFullScreenHandler + onVideo
                ads.unionBannerAdHandler = ads.unionBannerAdHandler + onReward
                ads:LoadRewardAd()
                readyBeforeUpdate = ads:RewardADReady()
                UnionAdMgr.UpdateCheck()
                readyAfterUpdate = ads:RewardADReady()
                ads:ShowRewardAd()
                readyAfterShow = ads:RewardADReady()
                ads:ShowRewardAd()
                ads:LoadFullScreenVideoAd()
                UnionAdMgr.UpdateCheck()
                ads:DisposeFullScreenVideoAd()
                videoAfterDispose = ads:FullScreeVideoReady()
                ads:LoadNativeNannerAd()
                UnionAdMgr.UpdateCheck()
                ads.unionRewardAdHandler = ads.unionRewardAdHandler - onReward
                ads.unionFullScreenHandler = ads.unionFullScreenHandler - onVideo
                ads:LoadRewardAd()
                ads:LoadFullScreenVideoAd()
                UnionAdMgr.UpdateCheck()
                ads:PrintLog('printed ' .. ads.RewardAdID)
                result = table.concat(got, ';')");
            Assert.Equal(true, lua["same"]);
            Assert.Equal(false, lua["readyBeforeUpdate"]);
            Assert.Equal(true, lua["readyAfterUpdate"]);
            Assert.Equal(false, lua["readyAfterShow"]);
            Assert.Equal(false, lua["videoAfterDispose"]);
            // In order, the entries are the reward load, the three reports from the first
            // ShowRewardAd, the video load named through its self table, and the banner's
            // empty-slot error.
            Assert.Equal("0 reward ad loaded;0 reward ad shown;0 reward ad rewarded;0 reward ad closed;video full screen video ad loaded;"
                + AdNetwork.AdClient.ErrorSlotIdEmpty + " slot id is empty", lua["result"]);
            // The second ShowRewardAd comes after the ad was used and only writes this line to the
            // log.
            Assert.Contains("reward ad not loaded", log.Out);
            Assert.Contains("printed r", log.Out);
            // The last LoadRewardAd completed with no subscriber, so the shared instance's reward
            // ad is ready. It is disposed before the test ends.
            Assert.True(UnionAdMgr.Instance().RewardADReady());
            UnionAdMgr.Instance().DisposeRewardAds();
        }
    }

    [Fact]
    public void TheStaticQueueIsReadAndReplacedFromLua()
    {
        Queue<Action> queue = new Queue<Action>();
        Queue<Action> queueWas = UnionAdMgr.unionQueue;
        try
        {
            using (LuaState lua = Bound())
            {
                lua["queue"] = queue;
                // The static is read through the class before the swap and through a fresh
                // instance after it. Both reads give the same queue object.
                lua.DoString("before = UnionAdMgr.unionQueue UnionAdMgr.unionQueue = queue fromInstance = UnionAdMgr.New().unionQueue");
                Assert.Same(queueWas, lua["before"]);
                Assert.Same(queue, UnionAdMgr.unionQueue);
                Assert.Same(queue, lua["fromInstance"]);
                // A Lua table can't be converted to Queue<Action>, so this assignment throws
                // instead of replacing the queue.
                Assert.Throws<LuaException>(() => lua.DoString("UnionAdMgr.unionQueue = {}"));
            }
        }
        finally
        {
            // The queue is shared by every ad manager, so the original goes back even if an assert
            // failed.
            UnionAdMgr.unionQueue = queueWas;
        }
    }

    [Fact]
    public void ALineChartTakesBaseChartCallsFromLua()
    {
        using (LuaState lua = Bound())
        using (Log log = new Log())
        {
            lua["chart"] = new GameObject("Chart").AddComponent<xcharts.LineChart>();
            lua["otherChart"] = new GameObject("Other").AddComponent<xcharts.LineChart>();
            lua["theme"] = xcharts.Theme.Light;
            // Each overload is chosen by the Lua argument types. A string picks the serieName
            // form, a number picks the serieIndex form, and a third number picks the dataIndex
            // form.
            lua.DoString(@"
                chart:AddData('line', 1.5) chart:AddData(0, 2)
                chart:AddMultiData('line', 3) chart:AddMultiData(1, 4)
                chart:UpdateData('line', 5) chart:UpdateData(0, 6) chart:UpdateData('line', 7, 2) chart:UpdateData(1, 8, 3)
                chart:UpdateMultiData('line', 9) chart:UpdateMultiData(0, 10) chart:UpdateMultiData('bar', 11, 4) chart:UpdateMultiData(2, 12, 5)
                chart:ClearAllData() chart:UpdateTheme(theme) chart:RefreshChart()
                equal, different = chart == chart, chart == otherChart
                ok, noValue = pcall(chart.AddData, chart, 'line')
                ok, noTheme = pcall(chart.UpdateTheme, chart, 'Dark')");
            // '\r' is removed before splitting so the lines compare the same under "\r\n" line
            // ends. Whole numbers passed as float print without a decimal, as 2.
            Assert.Equal(new[] {
                "Chart AddData(line, 1.5)", "Chart AddData(0, 2)", "Chart AddMultiData(line, 3)", "Chart AddMultiData(1, 4)",
                "Chart UpdateData(line, 5)", "Chart UpdateData(0, 6)", "Chart UpdateData(line, 7, 2)", "Chart UpdateData(1, 8, 3)",
                "Chart UpdateMultiData(line, 9)", "Chart UpdateMultiData(0, 10)", "Chart UpdateMultiData(bar, 11, 4)", "Chart UpdateMultiData(2, 12, 5)",
                "Chart ClearAllData()", "Chart UpdateTheme(Light)", "Chart RefreshChart()" }, log.Out.Replace("\r", "").Trim().Split('\n'));
            Assert.Equal(true, lua["equal"]);
            Assert.Equal(false, lua["different"]);
            // With the value missing, no AddData overload fits, so the error names the method
            // rather than an argument. The string 'Dark' is refused for the Theme enum by type and
            // is not parsed by name.
            Assert.Equal("invalid arguments to method: xcharts.BaseChart.AddData", lua["noValue"]);
            Assert.Equal("bad argument #2 (xcharts.Theme expected, got string)", lua["noTheme"]);
        }
    }
}
