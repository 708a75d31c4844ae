using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

[Collection("Engine")]
public class UIComponentTests
{
    [Fact]
    public void VirtualListFillsTheVisibleRangeAndShowsAnEntryOnItsOwnItemAsItScrolls()
    {
        // A view of 200x300 showing 100x100 items: two to a line, three lines in view and one more.
        GameObject kView = new GameObject("ScrollView");
        ((RectTransform)kView.transform).sizeDelta = new Vector2(200f, 300f);
        GameObject kContent = new GameObject("Content");
        kContent.transform.SetParent(kView.transform, false);
        ((RectTransform)kContent.transform).sizeDelta = new Vector2(200f, 0f);
        new GameObject("Item").transform.SetParent(kContent.transform, false);
        VirtualList kList = kContent.AddComponent<VirtualList>();

        List<int> kFilled = new List<int>();
        Dictionary<int, GameObject> kItemOfIndex = new Dictionary<int, GameObject>();
        kList.m_kActiveItem.AddListener((go, index) =>
        {
            Assert.Equal(index, kList.m_kCurrentActiveIndex[go]);
            kFilled.Add(index);
            kItemOfIndex.TryAdd(index, go);
            Assert.Same(kItemOfIndex[index], go);
        });
        kList.InitData(new List<string>(new string[20]));

        Assert.Equal(new[] { 0, 1, 2, 3, 4, 5, 6, 7 }, kFilled);
        Assert.Equal(1000f, ((RectTransform)kContent.transform).sizeDelta.y);

        // Scrolled down by two lines and a half: lines 2 to 5 are in view; lines 4 and 5 get
        // objects of their own, and those of lines 0 and 1 are hidden but keep their entries.
        kFilled.Clear();
        kContent.transform.localPosition += new Vector3(0f, 250f, 0f);
        EngineHost.Frame(0.02f);

        Assert.Equal(new[] { 8, 9, 10, 11 }, kFilled);
        Assert.Equal(Enumerable.Range(0, 12), new SortedSet<int>(kList.m_kCurrentActiveIndex.Values));
        Assert.False(kItemOfIndex[0].activeSelf);
        Assert.Equal(13, kContent.transform.childCount);

        // Back at the top, lines 0 and 1 come back on their own objects.
        kFilled.Clear();
        kContent.transform.localPosition -= new Vector3(0f, 250f, 0f);
        EngineHost.Frame(0.02f);

        Assert.Equal(new[] { 0, 1, 2, 3 }, kFilled);
        Assert.True(kItemOfIndex[0].activeSelf);
        Assert.False(kItemOfIndex[8].activeSelf);
        Object.DestroyImmediate(kView);
    }

    [Fact]
    public void DragComponentReportsPressDragAndDrop()
    {
        GameObject kCard = new GameObject("SkillCard");
        DragComponent kDrag = kCard.AddComponent<DragComponent>();
        List<string> kCalls = new List<string>();
        kDrag.RegisterDownCallback(pos => kCalls.Add("down " + pos));
        kDrag.RegisterDragCallback(pos => kCalls.Add("drag " + pos));
        kDrag.RegisterUpCallback(pos => kCalls.Add("up " + pos));

        PointerEventData kData = new PointerEventData(null) { position = new Vector2(10f, 20f) };
        ExecuteEvents.Execute(kCard, kData, ExecuteEvents.pointerDownHandler);
        kData.position = new Vector2(50f, 60f);
        ExecuteEvents.Execute(kCard, kData, ExecuteEvents.dragHandler);
        ExecuteEvents.Execute(kCard, kData, ExecuteEvents.pointerUpHandler);

        Assert.Equal(new[] { "down " + new Vector2(10f, 20f), "drag " + new Vector2(50f, 60f), "up " + new Vector2(50f, 60f) }, kCalls);

        // Cleared before a card is set up again, so no handler runs twice.
        kDrag.ClearRegisterCallback();
        ExecuteEvents.Execute(kCard, kData, ExecuteEvents.pointerUpHandler);
        Assert.Equal(3, kCalls.Count);
        Object.DestroyImmediate(kCard);
    }
}
