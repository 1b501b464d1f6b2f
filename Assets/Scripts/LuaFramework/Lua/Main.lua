-- The game's script, run by the example host with chart, otherChart, theme, scroller, cell and otherCell set.

-- J10 a cell view
cell.cellIdentifier = "ItemCell"
cell.cellIndex = 4
cell.dataIndex = 7
cell.active = true
print("J10 cell", cell.cellIdentifier, cell.cellIndex, cell.dataIndex, cell.active)
cell:RefreshCellView()
print("J10 cell == cell", cell == cell, "cell == otherCell", cell == otherCell)

-- J11 a scroller's data source from three Lua functions
local sizes = { 100, 120, 140 }
local source = FrameWorkUI.EnhancedScrollerLuaDelegate.New(
	function(s) return #sizes end,
	function(s, dataIndex) return sizes[dataIndex + 1] end,
	function(s, dataIndex, cellIndex)
		otherCell.dataIndex = dataIndex
		otherCell.cellIndex = cellIndex
		return otherCell
	end)
print("J11 cells", source:GetNumberOfCells(scroller), "size of data 1", source:GetCellViewSize(scroller, 1))
local view = source:GetCellView(scroller, 2, 0)
print("J11 cell view for data 2", view.dataIndex, view.cellIndex)
source.GetNumberOfCellsFunc = function(s) return 10 end
print("J11 cells after replacing the function", source:GetNumberOfCells(scroller))
print("J11 New with two functions", pcall(FrameWorkUI.EnhancedScrollerLuaDelegate.New, print, print))

-- J12 the ad manager
local ads = UnionAdMgr.Instance()
print("J12 Instance() twice is one manager", ads == UnionAdMgr.Instance(), "New() another", ads ~= UnionAdMgr.New())
ads.RewardAdID = "reward-slot"
ads.FullScreenVideoID = "video-slot"
ads.BannerID = ""
local function onReward(code, msg) print("J12 reward handler", code, msg) end
ads.unionRewardAdHandler = ads.unionRewardAdHandler + onReward
ads.unionFullScreenHandler = ads.unionFullScreenHandler + UnionAdMgr.UnionFullScreenHandler(function(code, msg) print("J12 video handler", code, msg) end)
ads.unionBannerAdHandler = ads.unionBannerAdHandler + function(code, msg) print("J12 banner handler", code, msg) end
ads:LoadRewardAd()
print("J12 reward ready before UpdateCheck", ads:RewardADReady())
UnionAdMgr.UpdateCheck()
print("J12 reward ready after UpdateCheck", ads:RewardADReady())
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
print("J12 video ready after dispose", ads:FullScreeVideoReady())
ads:LoadNativeNannerAd()
UnionAdMgr.UpdateCheck()
ads.BannerID = "banner-slot"
ads:LoadNativeNannerAd()
UnionAdMgr.UpdateCheck()
ads.unionRewardAdHandler = ads.unionRewardAdHandler - onReward
ads:LoadRewardAd()
UnionAdMgr.UpdateCheck()
print("J12 reward loaded with the handler removed", ads:RewardADReady())
ads:DisposeRewardAds()
ads:PrintLog("J12 PrintLog, slots " .. ads.RewardAdID .. " " .. ads.FullScreenVideoID .. " " .. ads.BannerID)

-- J13 a line chart
print("J13 LineChart calls through BaseChart:")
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
print("J13 chart == otherChart", chart == otherChart, tostring(chart))
print("J13 AddData without a value", pcall(chart.AddData, chart, "line"))
