-- The game's script, run by the example host with chart, otherChart, theme, scroller, cell and otherCell set.

-- a cell view
cell.cellIdentifier = "ItemCell"
cell.cellIndex = 4
cell.dataIndex = 7
cell.active = true
print("EnhancedScrollerCellView cell", cell.cellIdentifier, cell.cellIndex, cell.dataIndex, cell.active)
cell:RefreshCellView()
print("EnhancedScrollerCellView cell == cell", cell == cell, "cell == otherCell", cell == otherCell)

-- a scroller's data source from three Lua functions
local sizes = { 100, 120, 140 }
local source = FrameWorkUI.EnhancedScrollerLuaDelegate.New(
	function(s) return #sizes end,
	function(s, dataIndex) return sizes[dataIndex + 1] end,
	function(s, dataIndex, cellIndex)
		otherCell.dataIndex = dataIndex
		otherCell.cellIndex = cellIndex
		return otherCell
	end)
print("EnhancedScrollerLuaDelegate cells", source:GetNumberOfCells(scroller), "size of data 1", source:GetCellViewSize(scroller, 1))
local view = source:GetCellView(scroller, 2, 0)
print("EnhancedScrollerLuaDelegate cell view for data 2", view.dataIndex, view.cellIndex)
source.GetNumberOfCellsFunc = function(s) return 10 end
print("EnhancedScrollerLuaDelegate cells after replacing the function", source:GetNumberOfCells(scroller))
print("EnhancedScrollerLuaDelegate New with two functions", pcall(FrameWorkUI.EnhancedScrollerLuaDelegate.New, print, print))

-- the ad manager
local ads = UnionAdMgr.Instance()
print("UnionAdMgr Instance() twice is one manager", ads == UnionAdMgr.Instance(), "New() another", ads ~= UnionAdMgr.New())
ads.RewardAdID = "reward-slot"
ads.FullScreenVideoID = "video-slot"
ads.BannerID = ""
local function onReward(code, msg) print("UnionAdMgr reward handler", code, msg) end
ads.unionRewardAdHandler = ads.unionRewardAdHandler + onReward
ads.unionFullScreenHandler = ads.unionFullScreenHandler + UnionAdMgr.UnionFullScreenHandler(function(code, msg) print("UnionAdMgr video handler", code, msg) end)
ads.unionBannerAdHandler = ads.unionBannerAdHandler + function(code, msg) print("UnionAdMgr banner handler", code, msg) end
ads:LoadRewardAd()
print("UnionAdMgr reward ready before UpdateCheck", ads:RewardADReady())
UnionAdMgr.UpdateCheck()
print("UnionAdMgr reward ready after UpdateCheck", ads:RewardADReady())
ads:ShowRewardAd()
UnionAdMgr.UpdateCheck()
ads:LoadFullScreenVideoAd()
UnionAdMgr.UpdateCheck()
ads:ShowFullScreenVideoAd()
UnionAdMgr.UpdateCheck()
ads:ShowFullScreenVideoAd()
ads:LoadFullScreenVideoAd()
UnionAdMgr.UpdateCheck()
ads:DisposeFullScreenVideoAd()
print("UnionAdMgr video ready after dispose", ads:FullScreeVideoReady())
ads:LoadNativeNannerAd()
UnionAdMgr.UpdateCheck()
ads.BannerID = "banner-slot"
ads:LoadNativeNannerAd()
UnionAdMgr.UpdateCheck()
ads.unionRewardAdHandler = ads.unionRewardAdHandler - onReward
ads:LoadRewardAd()
UnionAdMgr.UpdateCheck()
print("UnionAdMgr reward loaded with the handler removed", ads:RewardADReady())
ads:DisposeRewardAds()
ads:PrintLog("UnionAdMgr PrintLog, slots " .. ads.RewardAdID .. " " .. ads.FullScreenVideoID .. " " .. ads.BannerID)

-- a line chart
print("LineChart calls through BaseChart:")
chart:AddData("line", 2)
chart:AddData(0, 3)
chart:AddMultiData("line", 4)
chart:AddMultiData(0, 5)
chart:UpdateData("line", 6)
chart:UpdateData(0, 7)
chart:UpdateData("line", 8, 1)
chart:UpdateData(0, 9, 1)
chart:UpdateMultiData("line", 10)
chart:UpdateMultiData(0, 11)
chart:UpdateMultiData("line", 12, 1)
chart:UpdateMultiData(0, 13, 1)
chart:ClearAllData()
chart:UpdateTheme(theme)
chart:RefreshChart()
print("LineChart chart == otherChart", chart == otherChart, tostring(chart))
print("LineChart AddData without a value", pcall(chart.AddData, chart, "line"))
