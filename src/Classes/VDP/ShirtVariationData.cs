/*
 * Data holders for placing variable text on shapes. ShirtInternalData groups VGCore shapes by the
 * text they carry into ShapesDetailedData entries, and TimeManager turns stored start and end
 * times into readable duration messages. Only AllDataList and each entry's TextFieldList are
 * created up front; the other lists and references stay null until assigned.
 */
using Corel.Interop.VGCore;
using AlsaTec.Classes.Excel;
using AlsaTec.Classes.Nesting;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlsaTec.Classes.VDP
{
    public class ShapePosition
    {
        public double X { get; set; }
        public double Y { get; set; }
    }
    public class ShapesDetailedData
    {
        /// <summary>
        /// ManualData is not created here, so it stays null until a caller assigns it.
        /// NumberOfCopies and SelectedColumnName can be set only inside this assembly.
        /// </summary>
        public ShapesDetailedData(string content)
        {
            Content = content;
            TextFieldList = new List<Shape>();
        }
        public string Content { get; set; }
        public bool IsChangable { get; set; }
        public List<Shape> TextFieldList { get; set; }
        public int NumberOfCopies { get; internal set; }
        public string SelectedColumnName { get; internal set; }
        public List<string> ManualData { get; set; }
        public bool IsManualDataSelected { get; set; }
    }
    public class ShirtInternalData
    {
        public ShirtInternalData()
        {
            AllDataList = new List<ShapesDetailedData>();
            PanelCount = 0;
        }
        public ExcelData ExcelLabelData { get; internal set; }
        public Shape ShapeLabel { get; set; }
        public Shape SourceShape { get; set; }
        public int PanelCount { get; set; }
        public List<ExistingPanelPointData> PanelDataPoints { get; set; }
        public List<ShapesDetailedData> AllDataList { get; set; }
        public int TotalCopies { get; internal set; }
        /// <summary>
        /// Groups shapes by exact, case-sensitive equality on Content. Adding ("M", s1), ("L", s2),
        /// ("M", s3) gives two entries in first-seen order, "M" holding [s1, s3] and "L" holding
        /// [s2]. A null content matches an entry whose Content is null.
        /// </summary>
        internal void AddToList(string content, Shape sd)
        {
            var existing = AllDataList.FirstOrDefault(i => i.Content == content);
            if (existing != null)
            {
                // ShapesDetailedData is a class, so existing.TextFieldList would reach the
                // same list; the index lookup gives the same result.
                var index = AllDataList.IndexOf(existing);
                AllDataList[index].TextFieldList.Add(sd);
            }
            else
            {
                var d = new ShapesDetailedData(content);
                d.TextFieldList.Add(sd);
                AllDataList.Add(d);
            }
        }
    }
    public class TimeManager
    {
        public DateTime ColorLoadingStartTime { get; set; }
        public DateTime ColorLoadingEndTime { get; set; }
        public DateTime VDMLoadingStartTime { get; set; }
        public DateTime VDMLoadingEndTime { get; set; }
        public DateTime ColorStartTime { get; set; }
        public DateTime ColorEndTime { get; set; }
        public DateTime NestingStartTime { get; set; }
        public DateTime NestingEndTime { get; set; }
        public TimeSpan LoadingTimeSpan { get; set; }
        public TimeSpan ColorApplyingTimeSpan { get; set; }
        public TimeSpan NestingTimeSpan { get; set; }
        public TimeSpan TotalTimeSpan { get; set; }
        /// <summary>
        /// Each getter recomputes its span as end minus start and stores it for GetTotalTime. The
        /// message shows only the Hours, Minutes and Seconds components, so fractions of a second
        /// are dropped and Hours runs from 0 to 23, with whole days not shown.
        /// </summary>
        public string GetColorsLoadingTime()
        {
            LoadingTimeSpan = ColorLoadingEndTime.Subtract(ColorLoadingStartTime);
            return string.Format("Total Time Spent in Loading CDR File Colors: {0} Hours : {1} Minutes : {2} Seconds",
                LoadingTimeSpan.Hours, LoadingTimeSpan.Minutes, LoadingTimeSpan.Seconds
                );
        }
        /// <summary>
        /// Writes the same LoadingTimeSpan as GetColorsLoadingTime, so GetTotalTime adds whichever
        /// of the two loading times was computed last.
        /// </summary>
        public string GetVariationLoadingTime()
        {
            LoadingTimeSpan = VDMLoadingEndTime.Subtract(VDMLoadingStartTime);
            return string.Format("Total Time Spent in Loading Shirt Sizes Data: {0} Hours : {1} Minutes : {2} Seconds",
                LoadingTimeSpan.Hours, LoadingTimeSpan.Minutes, LoadingTimeSpan.Seconds
                );
        }
        public string GetColorApplyingTime()
        {
            ColorApplyingTimeSpan = ColorEndTime.Subtract(ColorStartTime);
            return string.Format("Total Time Spent in Applying Colors: {0} Hours : {1} Minutes : {2} Seconds",
                ColorApplyingTimeSpan.Hours, ColorApplyingTimeSpan.Minutes, ColorApplyingTimeSpan.Seconds
                );
        }
        public string GetNestingTime()
        {
            NestingTimeSpan = NestingEndTime.Subtract(NestingStartTime);
            return string.Format("Total Time Spent Creating Variation for Group: {0} Hours : {1} Minutes : {2} Seconds",
                NestingTimeSpan.Hours, NestingTimeSpan.Minutes, NestingTimeSpan.Seconds
                );
        }
        /// <summary>
        /// Sums the spans stored by earlier getter calls, so the part getters must run first. For
        /// example, loading 0:01:10, colors 0:02:00 and nesting 0:00:55 print as 0 Hours : 4
        /// Minutes : 5 Seconds.
        /// </summary>
        public string GetTotalTime()
        {
            TotalTimeSpan = LoadingTimeSpan.Add(ColorApplyingTimeSpan).Add(NestingTimeSpan);
            return string.Format("Total Time Spent : {0} Hours : {1} Minutes : {2} Seconds",
                TotalTimeSpan.Hours, TotalTimeSpan.Minutes, TotalTimeSpan.Seconds
                );
        }
    }
}
