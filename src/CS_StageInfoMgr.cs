/*
 * Builds a fixed table of 100 stage definitions in memory and hands them out by stage number.
 * Start fills a dictionary keyed 1 to 100 with StageInfo objects, each holding a box count and
 * three lists of numbers, and GetInfo looks an entry up by key. The dictionary is the only shared
 * state: it exists empty from construction, is filled once when Unity calls Start, and is only
 * read afterward, so GetInfo finds entries only after Start has run. Across the keys the values
 * grow in steps: boxCount rises from 3 to 42, makePoints from 2 to 8 values, and boxScales from 1
 * to 8 values.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Unity component that owns the stage table. Unity calls Start only on an enabled instance
/// attached to an active GameObject, and within this class only Start fills the table, so an
/// instance that never starts hands out no stages.
/// </summary>
public class CS_StageInfoMgr : MonoBehaviour
{
    /// <summary>
    /// Maps stage number to its StageInfo. The field initializer creates the dictionary at
    /// construction, so it is never null, but it stays empty until Start runs. Once Start finishes,
    /// the keys are exactly the integers 1 through 100 with no gaps. Each value is a distinct
    /// StageInfo instance, and GetInfo returns the stored reference itself. A caller that edits a
    /// returned object's fields or lists therefore changes what every later GetInfo call for that
    /// stage sees.
    /// </summary>
    Dictionary<int, StageInfo> dicStageInfos = new Dictionary<int, StageInfo>();
    // Start is called before the first frame update
    void Start()
    {
        // Each stage is built the same way. A new StageInfo gets three fresh empty lists from its
        // field initializers. Then boxCount is set and values are appended with Add, so the order
        // of the Add calls fixes each value's index. The finished object is stored with
        // Dictionary.Add, which throws ArgumentException if the key is already present. Running
        // Start a second time on the same instance would fail on key 1 before any entry changed.
        // Stage 1 is the smallest case: boxCount 3, boxType [1], makePoints [-0.5, 0.5], boxScales
        // [2].
        StageInfo stage1 = new StageInfo();
        // 3 is the smallest boxCount in the table; every later stage has at least this many.
        stage1.boxCount = 3;
        // Every one of the 100 stages appends exactly one boxType value, and it is always 1. For
        // any key, boxType has Count 1 and element 0 equal to 1, so this list never varies between
        // stages.
        stage1.boxType.Add(1);
        // makePoints values are added in pairs of equal magnitude and opposite sign, negative
        // first, so even indexes hold negatives and odd indexes hold the matching positives.
        // Stages 1 to 20 hold only this first pair, giving Count 2 and a spread from -0.5 to 0.5.
        // Later tiers append smaller pairs after it, so indexes 0 and 1 stay -0.5 and 0.5 in every
        // stage.
        stage1.makePoints.Add(-0.5f);
        stage1.makePoints.Add(0.5f);
        // boxScales starts at 2 in every stage, and each later tier appends one smaller value,
        // keeping the list in strictly descending order. Stage 1 is the only stage with a single
        // scale.
        stage1.boxScales.Add(2f);
        // Keys match the stage variable names, so stage1 is stored under 1 and so on through 100.
        // GetInfo(1) therefore returns this object.
        dicStageInfos.Add(1, stage1);

        StageInfo stage2 = new StageInfo();
        // For stages 1 to 8, boxCount rises by one per stage and equals the stage number plus 2.
        // For example, stage 5 gets 5 + 2 = 7.
        stage2.boxCount = 4;
        stage2.boxType.Add(1);
        stage2.makePoints.Add(-0.5f);
        stage2.makePoints.Add(0.5f);
        stage2.boxScales.Add(2f);
        // 1.8 is the second scale. With it, stages 2 to 10 share the same two-element boxScales
        // [2, 1.8] and differ only in boxCount.
        stage2.boxScales.Add(1.8f);
        dicStageInfos.Add(2, stage2);

        StageInfo stage3 = new StageInfo();
        // 5 = 3 + 2 under the stage-plus-two rule. Apart from the count, stage 3 is a copy of
        // stage 2, since its lists are the same [1], [-0.5, 0.5] and [2, 1.8].
        stage3.boxCount = 5;
        stage3.boxType.Add(1);
        stage3.makePoints.Add(-0.5f);
        stage3.makePoints.Add(0.5f);
        stage3.boxScales.Add(2f);
        stage3.boxScales.Add(1.8f);
        dicStageInfos.Add(3, stage3);

        StageInfo stage4 = new StageInfo();
        stage4.boxCount = 6;
        stage4.boxType.Add(1);
        stage4.makePoints.Add(-0.5f);
        stage4.makePoints.Add(0.5f);
        stage4.boxScales.Add(2f);
        stage4.boxScales.Add(1.8f);
        dicStageInfos.Add(4, stage4);

        StageInfo stage5 = new StageInfo();
        stage5.boxCount = 7;
        stage5.boxType.Add(1);
        stage5.makePoints.Add(-0.5f);
        stage5.makePoints.Add(0.5f);
        stage5.boxScales.Add(2f);
        stage5.boxScales.Add(1.8f);
        dicStageInfos.Add(5, stage5);

        StageInfo stage6 = new StageInfo();
        stage6.boxCount = 8;
        stage6.boxType.Add(1);
        stage6.makePoints.Add(-0.5f);
        stage6.makePoints.Add(0.5f);
        stage6.boxScales.Add(2f);
        stage6.boxScales.Add(1.8f);
        dicStageInfos.Add(6, stage6);

        StageInfo stage7 = new StageInfo();
        // Stage 7 gets 7 + 2 = 9. Stage 8 follows with 10, the last value the stage-plus-two rule
        // produces.
        stage7.boxCount = 9;
        stage7.boxType.Add(1);
        stage7.makePoints.Add(-0.5f);
        stage7.makePoints.Add(0.5f);
        stage7.boxScales.Add(2f);
        stage7.boxScales.Add(1.8f);
        dicStageInfos.Add(7, stage7);

        StageInfo stage8 = new StageInfo();
        stage8.boxCount = 10;
        stage8.boxType.Add(1);
        stage8.makePoints.Add(-0.5f);
        stage8.makePoints.Add(0.5f);
        stage8.boxScales.Add(2f);
        stage8.boxScales.Add(1.8f);
        dicStageInfos.Add(8, stage8);

        StageInfo stage9 = new StageInfo();
        // Stage 9 repeats stage 8's boxCount of 10 and matches it in every list. GetInfo(8) and
        // GetInfo(9) therefore return objects with equal contents but separate instances.
        stage9.boxCount = 10;
        stage9.boxType.Add(1);
        stage9.makePoints.Add(-0.5f);
        stage9.makePoints.Add(0.5f);
        stage9.boxScales.Add(2f);
        stage9.boxScales.Add(1.8f);
        dicStageInfos.Add(9, stage9);

        StageInfo stage10 = new StageInfo();
        // From stage 10 on, the count rises by one every two stages. Each even stage n from 10 to
        // 48 gets n / 2 + 6, and the odd stage after it repeats that value. Here 10 / 2 + 6 = 11,
        // and stage 11 also gets 11. Stage 10 is also the last stage with only two scales.
        stage10.boxCount = 11;
        stage10.boxType.Add(1);
        stage10.makePoints.Add(-0.5f);
        stage10.makePoints.Add(0.5f);
        stage10.boxScales.Add(2f);
        stage10.boxScales.Add(1.8f);
        dicStageInfos.Add(10, stage10);

        StageInfo stage11 = new StageInfo();
        stage11.boxCount = 11;
        stage11.boxType.Add(1);
        stage11.makePoints.Add(-0.5f);
        stage11.makePoints.Add(0.5f);
        stage11.boxScales.Add(2f);
        stage11.boxScales.Add(1.8f);
        // Stage 11 is the first with a third scale, 1.7, so boxScales has Count 3 for stages 11 to
        // 20 while makePoints still holds only the first pair. The scale tiers and the point tiers
        // change at different stages, so the two list lengths can differ: stage 11 has 2 points
        // but 3 scales.
        stage11.boxScales.Add(1.7f);
        dicStageInfos.Add(11, stage11);

        StageInfo stage12 = new StageInfo();
        stage12.boxCount = 12;
        stage12.boxType.Add(1);
        stage12.makePoints.Add(-0.5f);
        stage12.makePoints.Add(0.5f);
        stage12.boxScales.Add(2f);
        stage12.boxScales.Add(1.8f);
        stage12.boxScales.Add(1.7f);
        dicStageInfos.Add(12, stage12);

        StageInfo stage13 = new StageInfo();
        stage13.boxCount = 12;
        stage13.boxType.Add(1);
        stage13.makePoints.Add(-0.5f);
        stage13.makePoints.Add(0.5f);
        stage13.boxScales.Add(2f);
        stage13.boxScales.Add(1.8f);
        stage13.boxScales.Add(1.7f);
        dicStageInfos.Add(13, stage13);

        StageInfo stage14 = new StageInfo();
        // 14 / 2 + 6 = 13. Stage 15 repeats 13 with identical lists, so stages 14 and 15 hold
        // equal contents.
        stage14.boxCount = 13;
        stage14.boxType.Add(1);
        stage14.makePoints.Add(-0.5f);
        stage14.makePoints.Add(0.5f);
        stage14.boxScales.Add(2f);
        stage14.boxScales.Add(1.8f);
        stage14.boxScales.Add(1.7f);
        dicStageInfos.Add(14, stage14);

        StageInfo stage15 = new StageInfo();
        stage15.boxCount = 13;
        stage15.boxType.Add(1);
        stage15.makePoints.Add(-0.5f);
        stage15.makePoints.Add(0.5f);
        stage15.boxScales.Add(2f);
        stage15.boxScales.Add(1.8f);
        stage15.boxScales.Add(1.7f);
        dicStageInfos.Add(15, stage15);

        StageInfo stage16 = new StageInfo();
        stage16.boxCount = 14;
        stage16.boxType.Add(1);
        stage16.makePoints.Add(-0.5f);
        stage16.makePoints.Add(0.5f);
        stage16.boxScales.Add(2f);
        stage16.boxScales.Add(1.8f);
        stage16.boxScales.Add(1.7f);
        dicStageInfos.Add(16, stage16);

        StageInfo stage17 = new StageInfo();
        stage17.boxCount = 14;
        stage17.boxType.Add(1);
        stage17.makePoints.Add(-0.5f);
        stage17.makePoints.Add(0.5f);
        stage17.boxScales.Add(2f);
        stage17.boxScales.Add(1.8f);
        stage17.boxScales.Add(1.7f);
        dicStageInfos.Add(17, stage17);

        StageInfo stage18 = new StageInfo();
        stage18.boxCount = 15;
        stage18.boxType.Add(1);
        stage18.makePoints.Add(-0.5f);
        stage18.makePoints.Add(0.5f);
        stage18.boxScales.Add(2f);
        stage18.boxScales.Add(1.8f);
        stage18.boxScales.Add(1.7f);
        dicStageInfos.Add(18, stage18);

        StageInfo stage19 = new StageInfo();
        stage19.boxCount = 15;
        stage19.boxType.Add(1);
        stage19.makePoints.Add(-0.5f);
        stage19.makePoints.Add(0.5f);
        stage19.boxScales.Add(2f);
        stage19.boxScales.Add(1.8f);
        stage19.boxScales.Add(1.7f);
        dicStageInfos.Add(19, stage19);

        StageInfo stage20 = new StageInfo();
        // Stage 20 is the last stage with a single point pair. Its count of 16 equals 20 / 2 + 6,
        // and stage 21 keeps 16 while both of its lists grow.
        stage20.boxCount = 16;
        stage20.boxType.Add(1);
        stage20.makePoints.Add(-0.5f);
        stage20.makePoints.Add(0.5f);
        stage20.boxScales.Add(2f);
        stage20.boxScales.Add(1.8f);
        stage20.boxScales.Add(1.7f);
        dicStageInfos.Add(20, stage20);


        // Stage 21 opens a tier in which both lists grow at once. makePoints gains the pair -0.4
        // and 0.4, for Count 4, and boxScales gains 1.6, for Count 4. The new pair sits inside the
        // first one, so the spread is still -0.5 to 0.5 and the added values fall between. This
        // four-point layout holds through stage 40.
        StageInfo stage21 = new StageInfo();
        stage21.boxCount = 16;
        stage21.boxType.Add(1);
        stage21.makePoints.Add(-0.5f);
        stage21.makePoints.Add(0.5f);
        // The list order is now -0.5, 0.5, -0.4, 0.4. It is not sorted by value, but the
        // magnitudes never rise as the index rises.
        stage21.makePoints.Add(-0.4f);
        stage21.makePoints.Add(0.4f);
        stage21.boxScales.Add(2f);
        stage21.boxScales.Add(1.8f);
        stage21.boxScales.Add(1.7f);
        // 1.6 is the fourth scale. Stages 21 to 30 keep boxScales at [2, 1.8, 1.7, 1.6], matching
        // the four points in length.
        stage21.boxScales.Add(1.6f);
        dicStageInfos.Add(21, stage21);

        StageInfo stage22 = new StageInfo();
        // 22 / 2 + 6 = 17. Stages 22 and 23 have identical contents, and in this range each such
        // pair differs from the next pair only by one in boxCount.
        stage22.boxCount = 17;
        stage22.boxType.Add(1);
        stage22.makePoints.Add(-0.5f);
        stage22.makePoints.Add(0.5f);
        stage22.makePoints.Add(-0.4f);
        stage22.makePoints.Add(0.4f);
        stage22.boxScales.Add(2f);
        stage22.boxScales.Add(1.8f);
        stage22.boxScales.Add(1.7f);
        stage22.boxScales.Add(1.6f);
        dicStageInfos.Add(22, stage22);

        StageInfo stage23 = new StageInfo();
        stage23.boxCount = 17;
        stage23.boxType.Add(1);
        stage23.makePoints.Add(-0.5f);
        stage23.makePoints.Add(0.5f);
        stage23.makePoints.Add(-0.4f);
        stage23.makePoints.Add(0.4f);
        stage23.boxScales.Add(2f);
        stage23.boxScales.Add(1.8f);
        stage23.boxScales.Add(1.7f);
        stage23.boxScales.Add(1.6f);
        dicStageInfos.Add(23, stage23);

        StageInfo stage24 = new StageInfo();
        stage24.boxCount = 18;
        stage24.boxType.Add(1);
        stage24.makePoints.Add(-0.5f);
        stage24.makePoints.Add(0.5f);
        stage24.makePoints.Add(-0.4f);
        stage24.makePoints.Add(0.4f);
        stage24.boxScales.Add(2f);
        stage24.boxScales.Add(1.8f);
        stage24.boxScales.Add(1.7f);
        stage24.boxScales.Add(1.6f);
        dicStageInfos.Add(24, stage24);

        StageInfo stage25 = new StageInfo();
        stage25.boxCount = 18;
        stage25.boxType.Add(1);
        stage25.makePoints.Add(-0.5f);
        stage25.makePoints.Add(0.5f);
        stage25.makePoints.Add(-0.4f);
        stage25.makePoints.Add(0.4f);
        stage25.boxScales.Add(2f);
        stage25.boxScales.Add(1.8f);
        stage25.boxScales.Add(1.7f);
        stage25.boxScales.Add(1.6f);
        dicStageInfos.Add(25, stage25);

        StageInfo stage26 = new StageInfo();
        stage26.boxCount = 19;
        stage26.boxType.Add(1);
        stage26.makePoints.Add(-0.5f);
        stage26.makePoints.Add(0.5f);
        stage26.makePoints.Add(-0.4f);
        stage26.makePoints.Add(0.4f);
        stage26.boxScales.Add(2f);
        stage26.boxScales.Add(1.8f);
        stage26.boxScales.Add(1.7f);
        stage26.boxScales.Add(1.6f);
        dicStageInfos.Add(26, stage26);

        StageInfo stage27 = new StageInfo();
        stage27.boxCount = 19;
        stage27.boxType.Add(1);
        stage27.makePoints.Add(-0.5f);
        stage27.makePoints.Add(0.5f);
        stage27.makePoints.Add(-0.4f);
        stage27.makePoints.Add(0.4f);
        stage27.boxScales.Add(2f);
        stage27.boxScales.Add(1.8f);
        stage27.boxScales.Add(1.7f);
        stage27.boxScales.Add(1.6f);
        dicStageInfos.Add(27, stage27);

        StageInfo stage28 = new StageInfo();
        stage28.boxCount = 20;
        stage28.boxType.Add(1);
        stage28.makePoints.Add(-0.5f);
        stage28.makePoints.Add(0.5f);
        stage28.makePoints.Add(-0.4f);
        stage28.makePoints.Add(0.4f);
        stage28.boxScales.Add(2f);
        stage28.boxScales.Add(1.8f);
        stage28.boxScales.Add(1.7f);
        stage28.boxScales.Add(1.6f);
        dicStageInfos.Add(28, stage28);

        StageInfo stage29 = new StageInfo();
        stage29.boxCount = 20;
        stage29.boxType.Add(1);
        stage29.makePoints.Add(-0.5f);
        stage29.makePoints.Add(0.5f);
        stage29.makePoints.Add(-0.4f);
        stage29.makePoints.Add(0.4f);
        stage29.boxScales.Add(2f);
        stage29.boxScales.Add(1.8f);
        stage29.boxScales.Add(1.7f);
        stage29.boxScales.Add(1.6f);
        dicStageInfos.Add(29, stage29);

        StageInfo stage30 = new StageInfo();
        // Stage 30 gets 30 / 2 + 6 = 21. Stage 31 below repeats it, as each odd stage in this
        // range repeats the even stage before it.
        stage30.boxCount = 21;
        stage30.boxType.Add(1);
        stage30.makePoints.Add(-0.5f);
        stage30.makePoints.Add(0.5f);
        stage30.makePoints.Add(-0.4f);
        stage30.makePoints.Add(0.4f);
        stage30.boxScales.Add(2f);
        stage30.boxScales.Add(1.8f);
        stage30.boxScales.Add(1.7f);
        stage30.boxScales.Add(1.6f);
        dicStageInfos.Add(30, stage30);

        StageInfo stage31 = new StageInfo();
        stage31.boxCount = 21;
        stage31.boxType.Add(1);
        stage31.makePoints.Add(-0.5f);
        stage31.makePoints.Add(0.5f);
        stage31.makePoints.Add(-0.4f);
        stage31.makePoints.Add(0.4f);
        stage31.boxScales.Add(2f);
        stage31.boxScales.Add(1.8f);
        stage31.boxScales.Add(1.7f);
        stage31.boxScales.Add(1.6f);
        // Stage 31 adds the fifth scale, 1.5, while makePoints stays at four values. Stages 31 to
        // 40 share boxScales [2, 1.8, 1.7, 1.6, 1.5]. Its boxCount of 21 equals stage 30's, so
        // between stages 30 and 31 only the scale list changes.
        stage31.boxScales.Add(1.5f);
        dicStageInfos.Add(31, stage31);

        StageInfo stage32 = new StageInfo();
        stage32.boxCount = 22;
        stage32.boxType.Add(1);
        stage32.makePoints.Add(-0.5f);
        stage32.makePoints.Add(0.5f);
        stage32.makePoints.Add(-0.4f);
        stage32.makePoints.Add(0.4f);
        stage32.boxScales.Add(2f);
        stage32.boxScales.Add(1.8f);
        stage32.boxScales.Add(1.7f);
        stage32.boxScales.Add(1.6f);
        stage32.boxScales.Add(1.5f);
        dicStageInfos.Add(32, stage32);

        StageInfo stage33 = new StageInfo();
        stage33.boxCount = 22;
        stage33.boxType.Add(1);
        stage33.makePoints.Add(-0.5f);
        stage33.makePoints.Add(0.5f);
        stage33.makePoints.Add(-0.4f);
        stage33.makePoints.Add(0.4f);
        stage33.boxScales.Add(2f);
        stage33.boxScales.Add(1.8f);
        stage33.boxScales.Add(1.7f);
        stage33.boxScales.Add(1.6f);
        stage33.boxScales.Add(1.5f);
        dicStageInfos.Add(33, stage33);

        StageInfo stage34 = new StageInfo();
        // 34 / 2 + 6 = 23, shared with stage 35. The five-scale list added at stage 31 carries
        // through unchanged.
        stage34.boxCount = 23;
        stage34.boxType.Add(1);
        stage34.makePoints.Add(-0.5f);
        stage34.makePoints.Add(0.5f);
        stage34.makePoints.Add(-0.4f);
        stage34.makePoints.Add(0.4f);
        stage34.boxScales.Add(2f);
        stage34.boxScales.Add(1.8f);
        stage34.boxScales.Add(1.7f);
        stage34.boxScales.Add(1.6f);
        stage34.boxScales.Add(1.5f);
        dicStageInfos.Add(34, stage34);

        StageInfo stage35 = new StageInfo();
        stage35.boxCount = 23;
        stage35.boxType.Add(1);
        stage35.makePoints.Add(-0.5f);
        stage35.makePoints.Add(0.5f);
        stage35.makePoints.Add(-0.4f);
        stage35.makePoints.Add(0.4f);
        stage35.boxScales.Add(2f);
        stage35.boxScales.Add(1.8f);
        stage35.boxScales.Add(1.7f);
        stage35.boxScales.Add(1.6f);
        stage35.boxScales.Add(1.5f);
        dicStageInfos.Add(35, stage35);

        StageInfo stage36 = new StageInfo();
        stage36.boxCount = 24;
        stage36.boxType.Add(1);
        stage36.makePoints.Add(-0.5f);
        stage36.makePoints.Add(0.5f);
        stage36.makePoints.Add(-0.4f);
        stage36.makePoints.Add(0.4f);
        stage36.boxScales.Add(2f);
        stage36.boxScales.Add(1.8f);
        stage36.boxScales.Add(1.7f);
        stage36.boxScales.Add(1.6f);
        stage36.boxScales.Add(1.5f);
        dicStageInfos.Add(36, stage36);

        StageInfo stage37 = new StageInfo();
        stage37.boxCount = 24;
        stage37.boxType.Add(1);
        stage37.makePoints.Add(-0.5f);
        stage37.makePoints.Add(0.5f);
        stage37.makePoints.Add(-0.4f);
        stage37.makePoints.Add(0.4f);
        stage37.boxScales.Add(2f);
        stage37.boxScales.Add(1.8f);
        stage37.boxScales.Add(1.7f);
        stage37.boxScales.Add(1.6f);
        stage37.boxScales.Add(1.5f);
        dicStageInfos.Add(37, stage37);

        StageInfo stage38 = new StageInfo();
        stage38.boxCount = 25;
        stage38.boxType.Add(1);
        stage38.makePoints.Add(-0.5f);
        stage38.makePoints.Add(0.5f);
        stage38.makePoints.Add(-0.4f);
        stage38.makePoints.Add(0.4f);
        stage38.boxScales.Add(2f);
        stage38.boxScales.Add(1.8f);
        stage38.boxScales.Add(1.7f);
        stage38.boxScales.Add(1.6f);
        stage38.boxScales.Add(1.5f);
        dicStageInfos.Add(38, stage38);

        StageInfo stage39 = new StageInfo();
        stage39.boxCount = 25;
        stage39.boxType.Add(1);
        stage39.makePoints.Add(-0.5f);
        stage39.makePoints.Add(0.5f);
        stage39.makePoints.Add(-0.4f);
        stage39.makePoints.Add(0.4f);
        stage39.boxScales.Add(2f);
        stage39.boxScales.Add(1.8f);
        stage39.boxScales.Add(1.7f);
        stage39.boxScales.Add(1.6f);
        stage39.boxScales.Add(1.5f);
        dicStageInfos.Add(39, stage39);

        StageInfo stage40 = new StageInfo();
        // 40 / 2 + 6 = 26. Stage 40 is the last stage with four points and five scales.
        stage40.boxCount = 26;
        stage40.boxType.Add(1);
        stage40.makePoints.Add(-0.5f);
        stage40.makePoints.Add(0.5f);
        stage40.makePoints.Add(-0.4f);
        stage40.makePoints.Add(0.4f);
        stage40.boxScales.Add(2f);
        stage40.boxScales.Add(1.8f);
        stage40.boxScales.Add(1.7f);
        stage40.boxScales.Add(1.6f);
        stage40.boxScales.Add(1.5f);
        dicStageInfos.Add(40, stage40);

        StageInfo stage41 = new StageInfo();
        stage41.boxCount = 26;
        stage41.boxType.Add(1);
        stage41.makePoints.Add(-0.5f);
        stage41.makePoints.Add(0.5f);
        stage41.makePoints.Add(-0.4f);
        stage41.makePoints.Add(0.4f);
        // Stage 41 adds the third point pair, -0.35 and 0.35, for six points, and the sixth scale,
        // 1.4. The gap between pairs shrinks here: 0.5 to 0.4 is a step of 0.1, but 0.4 to 0.35 is
        // a step of 0.05. Six points last through stage 80, the longest point tier in the table.
        stage41.makePoints.Add(-0.35f);
        stage41.makePoints.Add(0.35f);
        stage41.boxScales.Add(2f);
        stage41.boxScales.Add(1.8f);
        stage41.boxScales.Add(1.7f);
        stage41.boxScales.Add(1.6f);
        stage41.boxScales.Add(1.5f);
        // 1.4 is the sixth scale. As in stages 21 to 30, both lists have the same length in stages
        // 41 to 50, here six values each.
        stage41.boxScales.Add(1.4f);
        dicStageInfos.Add(41, stage41);

        StageInfo stage42 = new StageInfo();
        // 42 / 2 + 6 = 27. Stage 41 before it kept 26 from stage 40, even though both of its lists
        // grew.
        stage42.boxCount = 27;
        stage42.boxType.Add(1);
        stage42.makePoints.Add(-0.5f);
        stage42.makePoints.Add(0.5f);
        stage42.makePoints.Add(-0.4f);
        stage42.makePoints.Add(0.4f);
        stage42.makePoints.Add(-0.35f);
        stage42.makePoints.Add(0.35f);
        stage42.boxScales.Add(2f);
        stage42.boxScales.Add(1.8f);
        stage42.boxScales.Add(1.7f);
        stage42.boxScales.Add(1.6f);
        stage42.boxScales.Add(1.5f);
        stage42.boxScales.Add(1.4f);
        dicStageInfos.Add(42, stage42);

        StageInfo stage43 = new StageInfo();
        stage43.boxCount = 27;
        stage43.boxType.Add(1);
        stage43.makePoints.Add(-0.5f);
        stage43.makePoints.Add(0.5f);
        stage43.makePoints.Add(-0.4f);
        stage43.makePoints.Add(0.4f);
        stage43.makePoints.Add(-0.35f);
        stage43.makePoints.Add(0.35f);
        stage43.boxScales.Add(2f);
        stage43.boxScales.Add(1.8f);
        stage43.boxScales.Add(1.7f);
        stage43.boxScales.Add(1.6f);
        stage43.boxScales.Add(1.5f);
        stage43.boxScales.Add(1.4f);
        dicStageInfos.Add(43, stage43);

        StageInfo stage44 = new StageInfo();
        stage44.boxCount = 28;
        stage44.boxType.Add(1);
        stage44.makePoints.Add(-0.5f);
        stage44.makePoints.Add(0.5f);
        stage44.makePoints.Add(-0.4f);
        stage44.makePoints.Add(0.4f);
        stage44.makePoints.Add(-0.35f);
        stage44.makePoints.Add(0.35f);
        stage44.boxScales.Add(2f);
        stage44.boxScales.Add(1.8f);
        stage44.boxScales.Add(1.7f);
        stage44.boxScales.Add(1.6f);
        stage44.boxScales.Add(1.5f);
        stage44.boxScales.Add(1.4f);
        dicStageInfos.Add(44, stage44);

        StageInfo stage45 = new StageInfo();
        stage45.boxCount = 28;
        stage45.boxType.Add(1);
        stage45.makePoints.Add(-0.5f);
        stage45.makePoints.Add(0.5f);
        stage45.makePoints.Add(-0.4f);
        stage45.makePoints.Add(0.4f);
        stage45.makePoints.Add(-0.35f);
        stage45.makePoints.Add(0.35f);
        stage45.boxScales.Add(2f);
        stage45.boxScales.Add(1.8f);
        stage45.boxScales.Add(1.7f);
        stage45.boxScales.Add(1.6f);
        stage45.boxScales.Add(1.5f);
        stage45.boxScales.Add(1.4f);
        dicStageInfos.Add(45, stage45);

        StageInfo stage46 = new StageInfo();
        stage46.boxCount = 29;
        stage46.boxType.Add(1);
        stage46.makePoints.Add(-0.5f);
        stage46.makePoints.Add(0.5f);
        stage46.makePoints.Add(-0.4f);
        stage46.makePoints.Add(0.4f);
        stage46.makePoints.Add(-0.35f);
        stage46.makePoints.Add(0.35f);
        stage46.boxScales.Add(2f);
        stage46.boxScales.Add(1.8f);
        stage46.boxScales.Add(1.7f);
        stage46.boxScales.Add(1.6f);
        stage46.boxScales.Add(1.5f);
        stage46.boxScales.Add(1.4f);
        dicStageInfos.Add(46, stage46);

        StageInfo stage47 = new StageInfo();
        stage47.boxCount = 29;
        stage47.boxType.Add(1);
        stage47.makePoints.Add(-0.5f);
        stage47.makePoints.Add(0.5f);
        stage47.makePoints.Add(-0.4f);
        stage47.makePoints.Add(0.4f);
        stage47.makePoints.Add(-0.35f);
        stage47.makePoints.Add(0.35f);
        stage47.boxScales.Add(2f);
        stage47.boxScales.Add(1.8f);
        stage47.boxScales.Add(1.7f);
        stage47.boxScales.Add(1.6f);
        stage47.boxScales.Add(1.5f);
        stage47.boxScales.Add(1.4f);
        dicStageInfos.Add(47, stage47);

        StageInfo stage48 = new StageInfo();
        // Stage 48 reaches boxCount 30 by the n / 2 + 6 rule, since 48 / 2 + 6 = 30. That rule
        // ends here: stages 49, 50 and 51 all repeat 30, so four stages in a row share the value.
        stage48.boxCount = 30;
        stage48.boxType.Add(1);
        stage48.makePoints.Add(-0.5f);
        stage48.makePoints.Add(0.5f);
        stage48.makePoints.Add(-0.4f);
        stage48.makePoints.Add(0.4f);
        stage48.makePoints.Add(-0.35f);
        stage48.makePoints.Add(0.35f);
        stage48.boxScales.Add(2f);
        stage48.boxScales.Add(1.8f);
        stage48.boxScales.Add(1.7f);
        stage48.boxScales.Add(1.6f);
        stage48.boxScales.Add(1.5f);
        stage48.boxScales.Add(1.4f);
        dicStageInfos.Add(48, stage48);

        StageInfo stage49 = new StageInfo();
        stage49.boxCount = 30;
        stage49.boxType.Add(1);
        stage49.makePoints.Add(-0.5f);
        stage49.makePoints.Add(0.5f);
        stage49.makePoints.Add(-0.4f);
        stage49.makePoints.Add(0.4f);
        stage49.makePoints.Add(-0.35f);
        stage49.makePoints.Add(0.35f);
        stage49.boxScales.Add(2f);
        stage49.boxScales.Add(1.8f);
        stage49.boxScales.Add(1.7f);
        stage49.boxScales.Add(1.6f);
        stage49.boxScales.Add(1.5f);
        stage49.boxScales.Add(1.4f);
        dicStageInfos.Add(49, stage49);

        StageInfo stage50 = new StageInfo();
        stage50.boxCount = 30;
        stage50.boxType.Add(1);
        stage50.makePoints.Add(-0.5f);
        stage50.makePoints.Add(0.5f);
        stage50.makePoints.Add(-0.4f);
        stage50.makePoints.Add(0.4f);
        stage50.makePoints.Add(-0.35f);
        stage50.makePoints.Add(0.35f);
        stage50.boxScales.Add(2f);
        stage50.boxScales.Add(1.8f);
        stage50.boxScales.Add(1.7f);
        stage50.boxScales.Add(1.6f);
        stage50.boxScales.Add(1.5f);
        stage50.boxScales.Add(1.4f);
        dicStageInfos.Add(50, stage50);

        StageInfo stage51 = new StageInfo();
        stage51.boxCount = 30;
        stage51.boxType.Add(1);
        stage51.makePoints.Add(-0.5f);
        stage51.makePoints.Add(0.5f);
        stage51.makePoints.Add(-0.4f);
        stage51.makePoints.Add(0.4f);
        stage51.makePoints.Add(-0.35f);
        stage51.makePoints.Add(0.35f);
        stage51.boxScales.Add(2f);
        stage51.boxScales.Add(1.8f);
        stage51.boxScales.Add(1.7f);
        stage51.boxScales.Add(1.6f);
        stage51.boxScales.Add(1.5f);
        stage51.boxScales.Add(1.4f);
        // Stage 51 adds the seventh scale, 1.3, while keeping boxCount 30 and six points. It
        // therefore differs from stage 50 only by this one list entry. Scales stay at seven values
        // through stage 70.
        stage51.boxScales.Add(1.3f);
        dicStageInfos.Add(51, stage51);

        StageInfo stage52 = new StageInfo();
        // From stage 52 the count rises by one every four stages. For a stage n from 52 to 91, the
        // value is 31 + (n - 52) / 4 with integer division. For example, stage 67 gives 31 + 15 /
        // 4 = 31 + 3 = 34.
        stage52.boxCount = 31;
        stage52.boxType.Add(1);
        stage52.makePoints.Add(-0.5f);
        stage52.makePoints.Add(0.5f);
        stage52.makePoints.Add(-0.4f);
        stage52.makePoints.Add(0.4f);
        stage52.makePoints.Add(-0.35f);
        stage52.makePoints.Add(0.35f);
        stage52.boxScales.Add(2f);
        stage52.boxScales.Add(1.8f);
        stage52.boxScales.Add(1.7f);
        stage52.boxScales.Add(1.6f);
        stage52.boxScales.Add(1.5f);
        stage52.boxScales.Add(1.4f);
        stage52.boxScales.Add(1.3f);
        dicStageInfos.Add(52, stage52);

        StageInfo stage53 = new StageInfo();
        stage53.boxCount = 31;
        stage53.boxType.Add(1);
        stage53.makePoints.Add(-0.5f);
        stage53.makePoints.Add(0.5f);
        stage53.makePoints.Add(-0.4f);
        stage53.makePoints.Add(0.4f);
        stage53.makePoints.Add(-0.35f);
        stage53.makePoints.Add(0.35f);
        stage53.boxScales.Add(2f);
        stage53.boxScales.Add(1.8f);
        stage53.boxScales.Add(1.7f);
        stage53.boxScales.Add(1.6f);
        stage53.boxScales.Add(1.5f);
        stage53.boxScales.Add(1.4f);
        stage53.boxScales.Add(1.3f);
        dicStageInfos.Add(53, stage53);

        StageInfo stage54 = new StageInfo();
        stage54.boxCount = 31;
        stage54.boxType.Add(1);
        stage54.makePoints.Add(-0.5f);
        stage54.makePoints.Add(0.5f);
        stage54.makePoints.Add(-0.4f);
        stage54.makePoints.Add(0.4f);
        stage54.makePoints.Add(-0.35f);
        stage54.makePoints.Add(0.35f);
        stage54.boxScales.Add(2f);
        stage54.boxScales.Add(1.8f);
        stage54.boxScales.Add(1.7f);
        stage54.boxScales.Add(1.6f);
        stage54.boxScales.Add(1.5f);
        stage54.boxScales.Add(1.4f);
        stage54.boxScales.Add(1.3f);
        dicStageInfos.Add(54, stage54);

        StageInfo stage55 = new StageInfo();
        stage55.boxCount = 31;
        stage55.boxType.Add(1);
        stage55.makePoints.Add(-0.5f);
        stage55.makePoints.Add(0.5f);
        stage55.makePoints.Add(-0.4f);
        stage55.makePoints.Add(0.4f);
        stage55.makePoints.Add(-0.35f);
        stage55.makePoints.Add(0.35f);
        stage55.boxScales.Add(2f);
        stage55.boxScales.Add(1.8f);
        stage55.boxScales.Add(1.7f);
        stage55.boxScales.Add(1.6f);
        stage55.boxScales.Add(1.5f);
        stage55.boxScales.Add(1.4f);
        stage55.boxScales.Add(1.3f);
        dicStageInfos.Add(55, stage55);

        StageInfo stage56 = new StageInfo();
        // Under the four-stage rule, 31 + (56 - 52) / 4 = 32, a value shared by stages 56 to 59.
        stage56.boxCount = 32;
        stage56.boxType.Add(1);
        stage56.makePoints.Add(-0.5f);
        stage56.makePoints.Add(0.5f);
        stage56.makePoints.Add(-0.4f);
        stage56.makePoints.Add(0.4f);
        stage56.makePoints.Add(-0.35f);
        stage56.makePoints.Add(0.35f);
        stage56.boxScales.Add(2f);
        stage56.boxScales.Add(1.8f);
        stage56.boxScales.Add(1.7f);
        stage56.boxScales.Add(1.6f);
        stage56.boxScales.Add(1.5f);
        stage56.boxScales.Add(1.4f);
        stage56.boxScales.Add(1.3f);
        dicStageInfos.Add(56, stage56);

        StageInfo stage57 = new StageInfo();
        stage57.boxCount = 32;
        stage57.boxType.Add(1);
        stage57.makePoints.Add(-0.5f);
        stage57.makePoints.Add(0.5f);
        stage57.makePoints.Add(-0.4f);
        stage57.makePoints.Add(0.4f);
        stage57.makePoints.Add(-0.35f);
        stage57.makePoints.Add(0.35f);
        stage57.boxScales.Add(2f);
        stage57.boxScales.Add(1.8f);
        stage57.boxScales.Add(1.7f);
        stage57.boxScales.Add(1.6f);
        stage57.boxScales.Add(1.5f);
        stage57.boxScales.Add(1.4f);
        stage57.boxScales.Add(1.3f);
        dicStageInfos.Add(57, stage57);

        StageInfo stage58 = new StageInfo();
        stage58.boxCount = 32;
        stage58.boxType.Add(1);
        stage58.makePoints.Add(-0.5f);
        stage58.makePoints.Add(0.5f);
        stage58.makePoints.Add(-0.4f);
        stage58.makePoints.Add(0.4f);
        stage58.makePoints.Add(-0.35f);
        stage58.makePoints.Add(0.35f);
        stage58.boxScales.Add(2f);
        stage58.boxScales.Add(1.8f);
        stage58.boxScales.Add(1.7f);
        stage58.boxScales.Add(1.6f);
        stage58.boxScales.Add(1.5f);
        stage58.boxScales.Add(1.4f);
        stage58.boxScales.Add(1.3f);
        dicStageInfos.Add(58, stage58);

        StageInfo stage59 = new StageInfo();
        stage59.boxCount = 32;
        stage59.boxType.Add(1);
        stage59.makePoints.Add(-0.5f);
        stage59.makePoints.Add(0.5f);
        stage59.makePoints.Add(-0.4f);
        stage59.makePoints.Add(0.4f);
        stage59.makePoints.Add(-0.35f);
        stage59.makePoints.Add(0.35f);
        stage59.boxScales.Add(2f);
        stage59.boxScales.Add(1.8f);
        stage59.boxScales.Add(1.7f);
        stage59.boxScales.Add(1.6f);
        stage59.boxScales.Add(1.5f);
        stage59.boxScales.Add(1.4f);
        stage59.boxScales.Add(1.3f);
        dicStageInfos.Add(59, stage59);

        StageInfo stage60 = new StageInfo();
        stage60.boxCount = 33;
        stage60.boxType.Add(1);
        stage60.makePoints.Add(-0.5f);
        stage60.makePoints.Add(0.5f);
        stage60.makePoints.Add(-0.4f);
        stage60.makePoints.Add(0.4f);
        stage60.makePoints.Add(-0.35f);
        stage60.makePoints.Add(0.35f);
        stage60.boxScales.Add(2f);
        stage60.boxScales.Add(1.8f);
        stage60.boxScales.Add(1.7f);
        stage60.boxScales.Add(1.6f);
        stage60.boxScales.Add(1.5f);
        stage60.boxScales.Add(1.4f);
        stage60.boxScales.Add(1.3f);
        dicStageInfos.Add(60, stage60);

        StageInfo stage61 = new StageInfo();
        stage61.boxCount = 33;
        stage61.boxType.Add(1);
        stage61.makePoints.Add(-0.5f);
        stage61.makePoints.Add(0.5f);
        stage61.makePoints.Add(-0.4f);
        stage61.makePoints.Add(0.4f);
        stage61.makePoints.Add(-0.35f);
        stage61.makePoints.Add(0.35f);
        stage61.boxScales.Add(2f);
        stage61.boxScales.Add(1.8f);
        stage61.boxScales.Add(1.7f);
        stage61.boxScales.Add(1.6f);
        stage61.boxScales.Add(1.5f);
        stage61.boxScales.Add(1.4f);
        stage61.boxScales.Add(1.3f);
        dicStageInfos.Add(61, stage61);

        StageInfo stage62 = new StageInfo();
        stage62.boxCount = 33;
        stage62.boxType.Add(1);
        stage62.makePoints.Add(-0.5f);
        stage62.makePoints.Add(0.5f);
        stage62.makePoints.Add(-0.4f);
        stage62.makePoints.Add(0.4f);
        stage62.makePoints.Add(-0.35f);
        stage62.makePoints.Add(0.35f);
        stage62.boxScales.Add(2f);
        stage62.boxScales.Add(1.8f);
        stage62.boxScales.Add(1.7f);
        stage62.boxScales.Add(1.6f);
        stage62.boxScales.Add(1.5f);
        stage62.boxScales.Add(1.4f);
        stage62.boxScales.Add(1.3f);
        dicStageInfos.Add(62, stage62);

        StageInfo stage63 = new StageInfo();
        stage63.boxCount = 33;
        stage63.boxType.Add(1);
        stage63.makePoints.Add(-0.5f);
        stage63.makePoints.Add(0.5f);
        stage63.makePoints.Add(-0.4f);
        stage63.makePoints.Add(0.4f);
        stage63.makePoints.Add(-0.35f);
        stage63.makePoints.Add(0.35f);
        stage63.boxScales.Add(2f);
        stage63.boxScales.Add(1.8f);
        stage63.boxScales.Add(1.7f);
        stage63.boxScales.Add(1.6f);
        stage63.boxScales.Add(1.5f);
        stage63.boxScales.Add(1.4f);
        stage63.boxScales.Add(1.3f);
        dicStageInfos.Add(63, stage63);

        StageInfo stage64 = new StageInfo();
        stage64.boxCount = 34;
        stage64.boxType.Add(1);
        stage64.makePoints.Add(-0.5f);
        stage64.makePoints.Add(0.5f);
        stage64.makePoints.Add(-0.4f);
        stage64.makePoints.Add(0.4f);
        stage64.makePoints.Add(-0.35f);
        stage64.makePoints.Add(0.35f);
        stage64.boxScales.Add(2f);
        stage64.boxScales.Add(1.8f);
        stage64.boxScales.Add(1.7f);
        stage64.boxScales.Add(1.6f);
        stage64.boxScales.Add(1.5f);
        stage64.boxScales.Add(1.4f);
        stage64.boxScales.Add(1.3f);
        dicStageInfos.Add(64, stage64);

        StageInfo stage65 = new StageInfo();
        stage65.boxCount = 34;
        stage65.boxType.Add(1);
        stage65.makePoints.Add(-0.5f);
        stage65.makePoints.Add(0.5f);
        stage65.makePoints.Add(-0.4f);
        stage65.makePoints.Add(0.4f);
        stage65.makePoints.Add(-0.35f);
        stage65.makePoints.Add(0.35f);
        stage65.boxScales.Add(2f);
        stage65.boxScales.Add(1.8f);
        stage65.boxScales.Add(1.7f);
        stage65.boxScales.Add(1.6f);
        stage65.boxScales.Add(1.5f);
        stage65.boxScales.Add(1.4f);
        stage65.boxScales.Add(1.3f);
        dicStageInfos.Add(65, stage65);

        StageInfo stage66 = new StageInfo();
        stage66.boxCount = 34;
        stage66.boxType.Add(1);
        stage66.makePoints.Add(-0.5f);
        stage66.makePoints.Add(0.5f);
        stage66.makePoints.Add(-0.4f);
        stage66.makePoints.Add(0.4f);
        stage66.makePoints.Add(-0.35f);
        stage66.makePoints.Add(0.35f);
        stage66.boxScales.Add(2f);
        stage66.boxScales.Add(1.8f);
        stage66.boxScales.Add(1.7f);
        stage66.boxScales.Add(1.6f);
        stage66.boxScales.Add(1.5f);
        stage66.boxScales.Add(1.4f);
        stage66.boxScales.Add(1.3f);
        dicStageInfos.Add(66, stage66);

        StageInfo stage67 = new StageInfo();
        stage67.boxCount = 34;
        stage67.boxType.Add(1);
        stage67.makePoints.Add(-0.5f);
        stage67.makePoints.Add(0.5f);
        stage67.makePoints.Add(-0.4f);
        stage67.makePoints.Add(0.4f);
        stage67.makePoints.Add(-0.35f);
        stage67.makePoints.Add(0.35f);
        stage67.boxScales.Add(2f);
        stage67.boxScales.Add(1.8f);
        stage67.boxScales.Add(1.7f);
        stage67.boxScales.Add(1.6f);
        stage67.boxScales.Add(1.5f);
        stage67.boxScales.Add(1.4f);
        stage67.boxScales.Add(1.3f);
        dicStageInfos.Add(67, stage67);

        StageInfo stage68 = new StageInfo();
        // 31 + (68 - 52) / 4 = 31 + 4 = 35, held through stage 71. The eighth scale added at stage
        // 71 therefore arrives in the last stage of this run.
        stage68.boxCount = 35;
        stage68.boxType.Add(1);
        stage68.makePoints.Add(-0.5f);
        stage68.makePoints.Add(0.5f);
        stage68.makePoints.Add(-0.4f);
        stage68.makePoints.Add(0.4f);
        stage68.makePoints.Add(-0.35f);
        stage68.makePoints.Add(0.35f);
        stage68.boxScales.Add(2f);
        stage68.boxScales.Add(1.8f);
        stage68.boxScales.Add(1.7f);
        stage68.boxScales.Add(1.6f);
        stage68.boxScales.Add(1.5f);
        stage68.boxScales.Add(1.4f);
        stage68.boxScales.Add(1.3f);
        dicStageInfos.Add(68, stage68);

        StageInfo stage69 = new StageInfo();
        stage69.boxCount = 35;
        stage69.boxType.Add(1);
        stage69.makePoints.Add(-0.5f);
        stage69.makePoints.Add(0.5f);
        stage69.makePoints.Add(-0.4f);
        stage69.makePoints.Add(0.4f);
        stage69.makePoints.Add(-0.35f);
        stage69.makePoints.Add(0.35f);
        stage69.boxScales.Add(2f);
        stage69.boxScales.Add(1.8f);
        stage69.boxScales.Add(1.7f);
        stage69.boxScales.Add(1.6f);
        stage69.boxScales.Add(1.5f);
        stage69.boxScales.Add(1.4f);
        stage69.boxScales.Add(1.3f);
        dicStageInfos.Add(69, stage69);

        StageInfo stage70 = new StageInfo();
        stage70.boxCount = 35;
        stage70.boxType.Add(1);
        stage70.makePoints.Add(-0.5f);
        stage70.makePoints.Add(0.5f);
        stage70.makePoints.Add(-0.4f);
        stage70.makePoints.Add(0.4f);
        stage70.makePoints.Add(-0.35f);
        stage70.makePoints.Add(0.35f);
        stage70.boxScales.Add(2f);
        stage70.boxScales.Add(1.8f);
        stage70.boxScales.Add(1.7f);
        stage70.boxScales.Add(1.6f);
        stage70.boxScales.Add(1.5f);
        stage70.boxScales.Add(1.4f);
        stage70.boxScales.Add(1.3f);
        dicStageInfos.Add(70, stage70);

        StageInfo stage71 = new StageInfo();
        stage71.boxCount = 35;
        stage71.boxType.Add(1);
        stage71.makePoints.Add(-0.5f);
        stage71.makePoints.Add(0.5f);
        stage71.makePoints.Add(-0.4f);
        stage71.makePoints.Add(0.4f);
        stage71.makePoints.Add(-0.35f);
        stage71.makePoints.Add(0.35f);
        stage71.boxScales.Add(2f);
        stage71.boxScales.Add(1.8f);
        stage71.boxScales.Add(1.7f);
        stage71.boxScales.Add(1.6f);
        stage71.boxScales.Add(1.5f);
        stage71.boxScales.Add(1.4f);
        stage71.boxScales.Add(1.3f);
        // Stage 71 adds the last new scale, 1.25, a step of 0.05 where the earlier steps after 1.8
        // were 0.1. From here to stage 100, boxScales is [2, 1.8, 1.7, 1.6, 1.5, 1.4, 1.3, 1.25],
        // with Count 8.
        stage71.boxScales.Add(1.25f);
        dicStageInfos.Add(71, stage71);

        StageInfo stage72 = new StageInfo();
        // 31 + 20 / 4 = 36 for stages 72 to 75. These four stages are identical in content.
        stage72.boxCount = 36;
        stage72.boxType.Add(1);
        stage72.makePoints.Add(-0.5f);
        stage72.makePoints.Add(0.5f);
        stage72.makePoints.Add(-0.4f);
        stage72.makePoints.Add(0.4f);
        stage72.makePoints.Add(-0.35f);
        stage72.makePoints.Add(0.35f);
        stage72.boxScales.Add(2f);
        stage72.boxScales.Add(1.8f);
        stage72.boxScales.Add(1.7f);
        stage72.boxScales.Add(1.6f);
        stage72.boxScales.Add(1.5f);
        stage72.boxScales.Add(1.4f);
        stage72.boxScales.Add(1.3f);
        stage72.boxScales.Add(1.25f);
        dicStageInfos.Add(72, stage72);

        StageInfo stage73 = new StageInfo();
        stage73.boxCount = 36;
        stage73.boxType.Add(1);
        stage73.makePoints.Add(-0.5f);
        stage73.makePoints.Add(0.5f);
        stage73.makePoints.Add(-0.4f);
        stage73.makePoints.Add(0.4f);
        stage73.makePoints.Add(-0.35f);
        stage73.makePoints.Add(0.35f);
        stage73.boxScales.Add(2f);
        stage73.boxScales.Add(1.8f);
        stage73.boxScales.Add(1.7f);
        stage73.boxScales.Add(1.6f);
        stage73.boxScales.Add(1.5f);
        stage73.boxScales.Add(1.4f);
        stage73.boxScales.Add(1.3f);
        stage73.boxScales.Add(1.25f);
        dicStageInfos.Add(73, stage73);

        StageInfo stage74 = new StageInfo();
        stage74.boxCount = 36;
        stage74.boxType.Add(1);
        stage74.makePoints.Add(-0.5f);
        stage74.makePoints.Add(0.5f);
        stage74.makePoints.Add(-0.4f);
        stage74.makePoints.Add(0.4f);
        stage74.makePoints.Add(-0.35f);
        stage74.makePoints.Add(0.35f);
        stage74.boxScales.Add(2f);
        stage74.boxScales.Add(1.8f);
        stage74.boxScales.Add(1.7f);
        stage74.boxScales.Add(1.6f);
        stage74.boxScales.Add(1.5f);
        stage74.boxScales.Add(1.4f);
        stage74.boxScales.Add(1.3f);
        stage74.boxScales.Add(1.25f);
        dicStageInfos.Add(74, stage74);

        StageInfo stage75 = new StageInfo();
        stage75.boxCount = 36;
        stage75.boxType.Add(1);
        stage75.makePoints.Add(-0.5f);
        stage75.makePoints.Add(0.5f);
        stage75.makePoints.Add(-0.4f);
        stage75.makePoints.Add(0.4f);
        stage75.makePoints.Add(-0.35f);
        stage75.makePoints.Add(0.35f);
        stage75.boxScales.Add(2f);
        stage75.boxScales.Add(1.8f);
        stage75.boxScales.Add(1.7f);
        stage75.boxScales.Add(1.6f);
        stage75.boxScales.Add(1.5f);
        stage75.boxScales.Add(1.4f);
        stage75.boxScales.Add(1.3f);
        stage75.boxScales.Add(1.25f);
        dicStageInfos.Add(75, stage75);

        StageInfo stage76 = new StageInfo();
        stage76.boxCount = 37;
        stage76.boxType.Add(1);
        stage76.makePoints.Add(-0.5f);
        stage76.makePoints.Add(0.5f);
        stage76.makePoints.Add(-0.4f);
        stage76.makePoints.Add(0.4f);
        stage76.makePoints.Add(-0.35f);
        stage76.makePoints.Add(0.35f);
        stage76.boxScales.Add(2f);
        stage76.boxScales.Add(1.8f);
        stage76.boxScales.Add(1.7f);
        stage76.boxScales.Add(1.6f);
        stage76.boxScales.Add(1.5f);
        stage76.boxScales.Add(1.4f);
        stage76.boxScales.Add(1.3f);
        stage76.boxScales.Add(1.25f);
        dicStageInfos.Add(76, stage76);

        StageInfo stage77 = new StageInfo();
        stage77.boxCount = 37;
        stage77.boxType.Add(1);
        stage77.makePoints.Add(-0.5f);
        stage77.makePoints.Add(0.5f);
        stage77.makePoints.Add(-0.4f);
        stage77.makePoints.Add(0.4f);
        stage77.makePoints.Add(-0.35f);
        stage77.makePoints.Add(0.35f);
        stage77.boxScales.Add(2f);
        stage77.boxScales.Add(1.8f);
        stage77.boxScales.Add(1.7f);
        stage77.boxScales.Add(1.6f);
        stage77.boxScales.Add(1.5f);
        stage77.boxScales.Add(1.4f);
        stage77.boxScales.Add(1.3f);
        stage77.boxScales.Add(1.25f);
        dicStageInfos.Add(77, stage77);

        StageInfo stage78 = new StageInfo();
        stage78.boxCount = 37;
        stage78.boxType.Add(1);
        stage78.makePoints.Add(-0.5f);
        stage78.makePoints.Add(0.5f);
        stage78.makePoints.Add(-0.4f);
        stage78.makePoints.Add(0.4f);
        stage78.makePoints.Add(-0.35f);
        stage78.makePoints.Add(0.35f);
        stage78.boxScales.Add(2f);
        stage78.boxScales.Add(1.8f);
        stage78.boxScales.Add(1.7f);
        stage78.boxScales.Add(1.6f);
        stage78.boxScales.Add(1.5f);
        stage78.boxScales.Add(1.4f);
        stage78.boxScales.Add(1.3f);
        stage78.boxScales.Add(1.25f);
        dicStageInfos.Add(78, stage78);

        StageInfo stage79 = new StageInfo();
        stage79.boxCount = 37;
        stage79.boxType.Add(1);
        stage79.makePoints.Add(-0.5f);
        stage79.makePoints.Add(0.5f);
        stage79.makePoints.Add(-0.4f);
        stage79.makePoints.Add(0.4f);
        stage79.makePoints.Add(-0.35f);
        stage79.makePoints.Add(0.35f);
        stage79.boxScales.Add(2f);
        stage79.boxScales.Add(1.8f);
        stage79.boxScales.Add(1.7f);
        stage79.boxScales.Add(1.6f);
        stage79.boxScales.Add(1.5f);
        stage79.boxScales.Add(1.4f);
        stage79.boxScales.Add(1.3f);
        stage79.boxScales.Add(1.25f);
        dicStageInfos.Add(79, stage79);

        StageInfo stage80 = new StageInfo();
        // 31 + 28 / 4 = 38. Stage 80 is the last stage with six points; stage 81 keeps 38 but
        // moves to eight points.
        stage80.boxCount = 38;
        stage80.boxType.Add(1);
        stage80.makePoints.Add(-0.5f);
        stage80.makePoints.Add(0.5f);
        stage80.makePoints.Add(-0.4f);
        stage80.makePoints.Add(0.4f);
        stage80.makePoints.Add(-0.35f);
        stage80.makePoints.Add(0.35f);
        stage80.boxScales.Add(2f);
        stage80.boxScales.Add(1.8f);
        stage80.boxScales.Add(1.7f);
        stage80.boxScales.Add(1.6f);
        stage80.boxScales.Add(1.5f);
        stage80.boxScales.Add(1.4f);
        stage80.boxScales.Add(1.3f);
        stage80.boxScales.Add(1.25f);
        dicStageInfos.Add(80, stage80);

        StageInfo stage81 = new StageInfo();
        stage81.boxCount = 38;
        stage81.boxType.Add(1);
        stage81.makePoints.Add(-0.5f);
        stage81.makePoints.Add(0.5f);
        stage81.makePoints.Add(-0.4f);
        stage81.makePoints.Add(0.4f);
        stage81.makePoints.Add(-0.35f);
        stage81.makePoints.Add(0.35f);
        // Stage 81 adds the fourth and last point pair, -0.3 and 0.3, for eight points, again 0.05
        // inside the previous pair. Stages 81 to 100 share makePoints [-0.5, 0.5, -0.4, 0.4,
        // -0.35, 0.35, -0.3, 0.3] and eight scales, so from here only boxCount separates stages.
        stage81.makePoints.Add(-0.3f);
        stage81.makePoints.Add(0.3f);
        stage81.boxScales.Add(2f);
        stage81.boxScales.Add(1.8f);
        stage81.boxScales.Add(1.7f);
        stage81.boxScales.Add(1.6f);
        stage81.boxScales.Add(1.5f);
        stage81.boxScales.Add(1.4f);
        stage81.boxScales.Add(1.3f);
        stage81.boxScales.Add(1.25f);
        dicStageInfos.Add(81, stage81);

        StageInfo stage82 = new StageInfo();
        stage82.boxCount = 38;
        stage82.boxType.Add(1);
        stage82.makePoints.Add(-0.5f);
        stage82.makePoints.Add(0.5f);
        stage82.makePoints.Add(-0.4f);
        stage82.makePoints.Add(0.4f);
        stage82.makePoints.Add(-0.35f);
        stage82.makePoints.Add(0.35f);
        stage82.makePoints.Add(-0.3f);
        stage82.makePoints.Add(0.3f);
        stage82.boxScales.Add(2f);
        stage82.boxScales.Add(1.8f);
        stage82.boxScales.Add(1.7f);
        stage82.boxScales.Add(1.6f);
        stage82.boxScales.Add(1.5f);
        stage82.boxScales.Add(1.4f);
        stage82.boxScales.Add(1.3f);
        stage82.boxScales.Add(1.25f);
        dicStageInfos.Add(82, stage82);

        StageInfo stage83 = new StageInfo();
        stage83.boxCount = 38;
        stage83.boxType.Add(1);
        stage83.makePoints.Add(-0.5f);
        stage83.makePoints.Add(0.5f);
        stage83.makePoints.Add(-0.4f);
        stage83.makePoints.Add(0.4f);
        stage83.makePoints.Add(-0.35f);
        stage83.makePoints.Add(0.35f);
        stage83.makePoints.Add(-0.3f);
        stage83.makePoints.Add(0.3f);
        stage83.boxScales.Add(2f);
        stage83.boxScales.Add(1.8f);
        stage83.boxScales.Add(1.7f);
        stage83.boxScales.Add(1.6f);
        stage83.boxScales.Add(1.5f);
        stage83.boxScales.Add(1.4f);
        stage83.boxScales.Add(1.3f);
        stage83.boxScales.Add(1.25f);
        dicStageInfos.Add(83, stage83);

        StageInfo stage84 = new StageInfo();
        // 31 + 32 / 4 = 39 for stages 84 to 87.
        stage84.boxCount = 39;
        stage84.boxType.Add(1);
        stage84.makePoints.Add(-0.5f);
        stage84.makePoints.Add(0.5f);
        stage84.makePoints.Add(-0.4f);
        stage84.makePoints.Add(0.4f);
        stage84.makePoints.Add(-0.35f);
        stage84.makePoints.Add(0.35f);
        stage84.makePoints.Add(-0.3f);
        stage84.makePoints.Add(0.3f);
        stage84.boxScales.Add(2f);
        stage84.boxScales.Add(1.8f);
        stage84.boxScales.Add(1.7f);
        stage84.boxScales.Add(1.6f);
        stage84.boxScales.Add(1.5f);
        stage84.boxScales.Add(1.4f);
        stage84.boxScales.Add(1.3f);
        stage84.boxScales.Add(1.25f);
        dicStageInfos.Add(84, stage84);

        StageInfo stage85 = new StageInfo();
        stage85.boxCount = 39;
        stage85.boxType.Add(1);
        stage85.makePoints.Add(-0.5f);
        stage85.makePoints.Add(0.5f);
        stage85.makePoints.Add(-0.4f);
        stage85.makePoints.Add(0.4f);
        stage85.makePoints.Add(-0.35f);
        stage85.makePoints.Add(0.35f);
        stage85.makePoints.Add(-0.3f);
        stage85.makePoints.Add(0.3f);
        stage85.boxScales.Add(2f);
        stage85.boxScales.Add(1.8f);
        stage85.boxScales.Add(1.7f);
        stage85.boxScales.Add(1.6f);
        stage85.boxScales.Add(1.5f);
        stage85.boxScales.Add(1.4f);
        stage85.boxScales.Add(1.3f);
        stage85.boxScales.Add(1.25f);
        dicStageInfos.Add(85, stage85);

        StageInfo stage86 = new StageInfo();
        stage86.boxCount = 39;
        stage86.boxType.Add(1);
        stage86.makePoints.Add(-0.5f);
        stage86.makePoints.Add(0.5f);
        stage86.makePoints.Add(-0.4f);
        stage86.makePoints.Add(0.4f);
        stage86.makePoints.Add(-0.35f);
        stage86.makePoints.Add(0.35f);
        stage86.makePoints.Add(-0.3f);
        stage86.makePoints.Add(0.3f);
        stage86.boxScales.Add(2f);
        stage86.boxScales.Add(1.8f);
        stage86.boxScales.Add(1.7f);
        stage86.boxScales.Add(1.6f);
        stage86.boxScales.Add(1.5f);
        stage86.boxScales.Add(1.4f);
        stage86.boxScales.Add(1.3f);
        stage86.boxScales.Add(1.25f);
        dicStageInfos.Add(86, stage86);

        StageInfo stage87 = new StageInfo();
        stage87.boxCount = 39;
        stage87.boxType.Add(1);
        stage87.makePoints.Add(-0.5f);
        stage87.makePoints.Add(0.5f);
        stage87.makePoints.Add(-0.4f);
        stage87.makePoints.Add(0.4f);
        stage87.makePoints.Add(-0.35f);
        stage87.makePoints.Add(0.35f);
        stage87.makePoints.Add(-0.3f);
        stage87.makePoints.Add(0.3f);
        stage87.boxScales.Add(2f);
        stage87.boxScales.Add(1.8f);
        stage87.boxScales.Add(1.7f);
        stage87.boxScales.Add(1.6f);
        stage87.boxScales.Add(1.5f);
        stage87.boxScales.Add(1.4f);
        stage87.boxScales.Add(1.3f);
        stage87.boxScales.Add(1.25f);
        dicStageInfos.Add(87, stage87);

        StageInfo stage88 = new StageInfo();
        // 31 + 36 / 4 = 40, which holds for five stages, 88 to 92.
        stage88.boxCount = 40;
        stage88.boxType.Add(1);
        stage88.makePoints.Add(-0.5f);
        stage88.makePoints.Add(0.5f);
        stage88.makePoints.Add(-0.4f);
        stage88.makePoints.Add(0.4f);
        stage88.makePoints.Add(-0.35f);
        stage88.makePoints.Add(0.35f);
        stage88.makePoints.Add(-0.3f);
        stage88.makePoints.Add(0.3f);
        stage88.boxScales.Add(2f);
        stage88.boxScales.Add(1.8f);
        stage88.boxScales.Add(1.7f);
        stage88.boxScales.Add(1.6f);
        stage88.boxScales.Add(1.5f);
        stage88.boxScales.Add(1.4f);
        stage88.boxScales.Add(1.3f);
        stage88.boxScales.Add(1.25f);
        dicStageInfos.Add(88, stage88);

        StageInfo stage89 = new StageInfo();
        stage89.boxCount = 40;
        stage89.boxType.Add(1);
        stage89.makePoints.Add(-0.5f);
        stage89.makePoints.Add(0.5f);
        stage89.makePoints.Add(-0.4f);
        stage89.makePoints.Add(0.4f);
        stage89.makePoints.Add(-0.35f);
        stage89.makePoints.Add(0.35f);
        stage89.makePoints.Add(-0.3f);
        stage89.makePoints.Add(0.3f);
        stage89.boxScales.Add(2f);
        stage89.boxScales.Add(1.8f);
        stage89.boxScales.Add(1.7f);
        stage89.boxScales.Add(1.6f);
        stage89.boxScales.Add(1.5f);
        stage89.boxScales.Add(1.4f);
        stage89.boxScales.Add(1.3f);
        stage89.boxScales.Add(1.25f);
        dicStageInfos.Add(89, stage89);

        StageInfo stage90 = new StageInfo();
        stage90.boxCount = 40;
        stage90.boxType.Add(1);
        stage90.makePoints.Add(-0.5f);
        stage90.makePoints.Add(0.5f);
        stage90.makePoints.Add(-0.4f);
        stage90.makePoints.Add(0.4f);
        stage90.makePoints.Add(-0.35f);
        stage90.makePoints.Add(0.35f);
        stage90.makePoints.Add(-0.3f);
        stage90.makePoints.Add(0.3f);
        stage90.boxScales.Add(2f);
        stage90.boxScales.Add(1.8f);
        stage90.boxScales.Add(1.7f);
        stage90.boxScales.Add(1.6f);
        stage90.boxScales.Add(1.5f);
        stage90.boxScales.Add(1.4f);
        stage90.boxScales.Add(1.3f);
        stage90.boxScales.Add(1.25f);
        dicStageInfos.Add(90, stage90);

        StageInfo stage91 = new StageInfo();
        stage91.boxCount = 40;
        stage91.boxType.Add(1);
        stage91.makePoints.Add(-0.5f);
        stage91.makePoints.Add(0.5f);
        stage91.makePoints.Add(-0.4f);
        stage91.makePoints.Add(0.4f);
        stage91.makePoints.Add(-0.35f);
        stage91.makePoints.Add(0.35f);
        stage91.makePoints.Add(-0.3f);
        stage91.makePoints.Add(0.3f);
        stage91.boxScales.Add(2f);
        stage91.boxScales.Add(1.8f);
        stage91.boxScales.Add(1.7f);
        stage91.boxScales.Add(1.6f);
        stage91.boxScales.Add(1.5f);
        stage91.boxScales.Add(1.4f);
        stage91.boxScales.Add(1.3f);
        stage91.boxScales.Add(1.25f);
        dicStageInfos.Add(91, stage91);

        StageInfo stage92 = new StageInfo();
        // Stage 92 keeps 40, so the four-stage formula stops matching here: it would give 31 + 40
        // / 4 = 41, while the code sets 40. The run of 88 to 92 is therefore five stages long
        // rather than four.
        stage92.boxCount = 40;
        stage92.boxType.Add(1);
        stage92.makePoints.Add(-0.5f);
        stage92.makePoints.Add(0.5f);
        stage92.makePoints.Add(-0.4f);
        stage92.makePoints.Add(0.4f);
        stage92.makePoints.Add(-0.35f);
        stage92.makePoints.Add(0.35f);
        stage92.makePoints.Add(-0.3f);
        stage92.makePoints.Add(0.3f);
        stage92.boxScales.Add(2f);
        stage92.boxScales.Add(1.8f);
        stage92.boxScales.Add(1.7f);
        stage92.boxScales.Add(1.6f);
        stage92.boxScales.Add(1.5f);
        stage92.boxScales.Add(1.4f);
        stage92.boxScales.Add(1.3f);
        stage92.boxScales.Add(1.25f);
        dicStageInfos.Add(92, stage92);

        StageInfo stage93 = new StageInfo();
        // 41 holds for stages 93 to 97, five stages like the run of 40 before it.
        stage93.boxCount = 41;
        stage93.boxType.Add(1);
        stage93.makePoints.Add(-0.5f);
        stage93.makePoints.Add(0.5f);
        stage93.makePoints.Add(-0.4f);
        stage93.makePoints.Add(0.4f);
        stage93.makePoints.Add(-0.35f);
        stage93.makePoints.Add(0.35f);
        stage93.makePoints.Add(-0.3f);
        stage93.makePoints.Add(0.3f);
        stage93.boxScales.Add(2f);
        stage93.boxScales.Add(1.8f);
        stage93.boxScales.Add(1.7f);
        stage93.boxScales.Add(1.6f);
        stage93.boxScales.Add(1.5f);
        stage93.boxScales.Add(1.4f);
        stage93.boxScales.Add(1.3f);
        stage93.boxScales.Add(1.25f);
        dicStageInfos.Add(93, stage93);

        StageInfo stage94 = new StageInfo();
        stage94.boxCount = 41;
        stage94.boxType.Add(1);
        stage94.makePoints.Add(-0.5f);
        stage94.makePoints.Add(0.5f);
        stage94.makePoints.Add(-0.4f);
        stage94.makePoints.Add(0.4f);
        stage94.makePoints.Add(-0.35f);
        stage94.makePoints.Add(0.35f);
        stage94.makePoints.Add(-0.3f);
        stage94.makePoints.Add(0.3f);
        stage94.boxScales.Add(2f);
        stage94.boxScales.Add(1.8f);
        stage94.boxScales.Add(1.7f);
        stage94.boxScales.Add(1.6f);
        stage94.boxScales.Add(1.5f);
        stage94.boxScales.Add(1.4f);
        stage94.boxScales.Add(1.3f);
        stage94.boxScales.Add(1.25f);
        dicStageInfos.Add(94, stage94);

        StageInfo stage95 = new StageInfo();
        stage95.boxCount = 41;
        stage95.boxType.Add(1);
        stage95.makePoints.Add(-0.5f);
        stage95.makePoints.Add(0.5f);
        stage95.makePoints.Add(-0.4f);
        stage95.makePoints.Add(0.4f);
        stage95.makePoints.Add(-0.35f);
        stage95.makePoints.Add(0.35f);
        stage95.makePoints.Add(-0.3f);
        stage95.makePoints.Add(0.3f);
        stage95.boxScales.Add(2f);
        stage95.boxScales.Add(1.8f);
        stage95.boxScales.Add(1.7f);
        stage95.boxScales.Add(1.6f);
        stage95.boxScales.Add(1.5f);
        stage95.boxScales.Add(1.4f);
        stage95.boxScales.Add(1.3f);
        stage95.boxScales.Add(1.25f);
        dicStageInfos.Add(95, stage95);

        StageInfo stage96 = new StageInfo();
        stage96.boxCount = 41;
        stage96.boxType.Add(1);
        stage96.makePoints.Add(-0.5f);
        stage96.makePoints.Add(0.5f);
        stage96.makePoints.Add(-0.4f);
        stage96.makePoints.Add(0.4f);
        stage96.makePoints.Add(-0.35f);
        stage96.makePoints.Add(0.35f);
        stage96.makePoints.Add(-0.3f);
        stage96.makePoints.Add(0.3f);
        stage96.boxScales.Add(2f);
        stage96.boxScales.Add(1.8f);
        stage96.boxScales.Add(1.7f);
        stage96.boxScales.Add(1.6f);
        stage96.boxScales.Add(1.5f);
        stage96.boxScales.Add(1.4f);
        stage96.boxScales.Add(1.3f);
        stage96.boxScales.Add(1.25f);
        dicStageInfos.Add(96, stage96);

        StageInfo stage97 = new StageInfo();
        stage97.boxCount = 41;
        stage97.boxType.Add(1);
        stage97.makePoints.Add(-0.5f);
        stage97.makePoints.Add(0.5f);
        stage97.makePoints.Add(-0.4f);
        stage97.makePoints.Add(0.4f);
        stage97.makePoints.Add(-0.35f);
        stage97.makePoints.Add(0.35f);
        stage97.makePoints.Add(-0.3f);
        stage97.makePoints.Add(0.3f);
        stage97.boxScales.Add(2f);
        stage97.boxScales.Add(1.8f);
        stage97.boxScales.Add(1.7f);
        stage97.boxScales.Add(1.6f);
        stage97.boxScales.Add(1.5f);
        stage97.boxScales.Add(1.4f);
        stage97.boxScales.Add(1.3f);
        stage97.boxScales.Add(1.25f);
        dicStageInfos.Add(97, stage97);

        StageInfo stage98 = new StageInfo();
        // 42 is the highest boxCount. Stages 98, 99 and 100 share it, in a run of three that ends
        // the table.
        stage98.boxCount = 42;
        stage98.boxType.Add(1);
        stage98.makePoints.Add(-0.5f);
        stage98.makePoints.Add(0.5f);
        stage98.makePoints.Add(-0.4f);
        stage98.makePoints.Add(0.4f);
        stage98.makePoints.Add(-0.35f);
        stage98.makePoints.Add(0.35f);
        stage98.makePoints.Add(-0.3f);
        stage98.makePoints.Add(0.3f);
        stage98.boxScales.Add(2f);
        stage98.boxScales.Add(1.8f);
        stage98.boxScales.Add(1.7f);
        stage98.boxScales.Add(1.6f);
        stage98.boxScales.Add(1.5f);
        stage98.boxScales.Add(1.4f);
        stage98.boxScales.Add(1.3f);
        stage98.boxScales.Add(1.25f);
        dicStageInfos.Add(98, stage98);

        StageInfo stage99 = new StageInfo();
        stage99.boxCount = 42;
        stage99.boxType.Add(1);
        stage99.makePoints.Add(-0.5f);
        stage99.makePoints.Add(0.5f);
        stage99.makePoints.Add(-0.4f);
        stage99.makePoints.Add(0.4f);
        stage99.makePoints.Add(-0.35f);
        stage99.makePoints.Add(0.35f);
        stage99.makePoints.Add(-0.3f);
        stage99.makePoints.Add(0.3f);
        stage99.boxScales.Add(2f);
        stage99.boxScales.Add(1.8f);
        stage99.boxScales.Add(1.7f);
        stage99.boxScales.Add(1.6f);
        stage99.boxScales.Add(1.5f);
        stage99.boxScales.Add(1.4f);
        stage99.boxScales.Add(1.3f);
        stage99.boxScales.Add(1.25f);
        dicStageInfos.Add(99, stage99);

        StageInfo stage100 = new StageInfo();
        // Stage 100 is the highest key. Its contents match stages 98 and 99: boxCount 42, boxType
        // [1], eight points and eight scales.
        stage100.boxCount = 42;
        stage100.boxType.Add(1);
        stage100.makePoints.Add(-0.5f);
        stage100.makePoints.Add(0.5f);
        stage100.makePoints.Add(-0.4f);
        stage100.makePoints.Add(0.4f);
        stage100.makePoints.Add(-0.35f);
        stage100.makePoints.Add(0.35f);
        stage100.makePoints.Add(-0.3f);
        stage100.makePoints.Add(0.3f);
        stage100.boxScales.Add(2f);
        stage100.boxScales.Add(1.8f);
        stage100.boxScales.Add(1.7f);
        stage100.boxScales.Add(1.6f);
        stage100.boxScales.Add(1.5f);
        stage100.boxScales.Add(1.4f);
        stage100.boxScales.Add(1.3f);
        stage100.boxScales.Add(1.25f);
        // After this Add the dictionary holds 100 entries. Nothing else in this class adds or
        // removes keys, so the table stays fixed for the life of the component unless a caller
        // edits a returned StageInfo.
        dicStageInfos.Add(100, stage100);
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Returns the stored StageInfo for a stage number by direct dictionary lookup, without
    /// copying. Valid arguments are 1 to 100, and only after Start has run. The indexer throws
    /// KeyNotFoundException for any other value, including 0, negative numbers and 101. It also
    /// throws for every key when called before Start, for instance from another component's Awake,
    /// since Unity runs Awake calls before Start.
    /// </summary>
    public StageInfo GetInfo(int level)
    {
        // For example, GetInfo(41) yields boxCount 26, one boxType of 1, six makePoints ending in
        // -0.35 and 0.35, and six boxScales ending in 1.4. The returned object is shared with the
        // dictionary, so clearing or adding to its lists changes stage 41 for every later caller.
        return dicStageInfos[level];
    }

    /// <summary>
    /// Holds the data for one stage and is nested in the manager, so outside code names it
    /// CS_StageInfoMgr.StageInfo. It carries values only: any link between boxCount and the list
    /// lengths comes from the data set in Start and is not enforced by this class.
    /// </summary>
    public class StageInfo
    {
        /// <summary>
        /// Set once per stage in Start. Across keys it never decreases, going from 3 at stage 1 to
        /// 42 at stages 98 to 100.
        /// </summary>
        public int boxCount;
        /// <summary>
        /// This initializer creates an empty list for each instance, so stages never share a list.
        /// In every stage, Start appends the single value 1.
        /// </summary>
        public List<int> boxType = new List<int>();
        /// <summary>
        /// Filled in Start with sign-paired values, negative first. The magnitudes 0.5, 0.4, 0.35
        /// and 0.3 are added in that order as stages advance, and all values lie between -0.5 and
        /// 0.5. Count is 2, 4, 6 or 8, depending on the stage tier.
        /// </summary>
        public List<float> makePoints = new List<float>();
        /// <summary>
        /// Filled in Start in descending order, starting at 2. Later tiers append 1.8, 1.7, 1.6,
        /// 1.5, 1.4, 1.3 and 1.25, so the last element is the smallest. Count runs from 1 at stage
        /// 1 to 8 from stage 71 on.
        /// </summary>
        public List<float> boxScales = new List<float>();
    }
}
