/*
 * Turns a RosterPlannerContainer into an indented XML document. WriteContainer calls Clear on the
 * document held by BaseXmlWriter, builds the root with its cost-type and grouping attributes, and
 * appends the site target. It then appends a nested tree: WeekendingList, Weekending, AreaList,
 * Area, DayOfWeekList, DayOfWeek, Details and Detail. Each list method creates its own list
 * element, fills it by calling the method for the next level down once per item, and returns it to
 * be appended by its caller. Because the document lives in inherited state, one instance builds
 * one document per WriteContainer call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using Workforce.LorlaTor.Core;

namespace Workforce.Reports.RosterPlanner
{
    public class RosterContainerXmlGenerator : BaseXmlWriter
    {
        /// <summary>
        /// Writes the target as a SiteTarget child of the root. The area's start of day passes
        /// through DateUtilities.DecodeTime before it is written.
        /// </summary>
        private void WriteSiteTarget(IXPathNavigable parent, SiteTarget target)
        {
            IXPathNavigable elementTarget = CreateElement("SiteTarget");
            WriteWideString(elementTarget, "AreaId", target.AreaId);
            WriteWideString(elementTarget, "StartOfDay", DateUtilities.DecodeTime(target.AreaStartOfDay));
            WriteWideString(elementTarget, "OperationalMinutes", target.OperationalMinutes);
            AppendChild(parent, elementTarget);
        }

        /// <summary>
        /// Each Detail carries the employee id as its Id attribute, the date as yyyy-MM-dd, and the
        /// description. Clock, Break1 and Break2 elements are written only when IsValid, so readers
        /// must treat all three as optional. Their times use the 24-hour yyyy-MM-dd HH:mm:ss
        /// format.
        /// </summary>
        private IXPathNavigable WriterDetailList(IEnumerable<RosterPlannerDetail> list)
        {
            IXPathNavigable detailList = CreateElement("Details");

            foreach (var m in list)
            {
                IXPathNavigable detail = CreateElement("Detail");
                WriteAttribute(detail, "Id", m.Id.ToString());
                WriteWideString(detail, "RosterDetailDate", m.RosterDetailDate.ToString("yyyy-MM-dd"));
                WriteWideString(detail, "Description", m.Description );

                if (m.Worked.Clock.IsValid)
                {
                    IXPathNavigable element = CreateElement("Clock");
                    WriteWideString(element, "Start", m.Worked.Clock.Start.ToString("yyyy-MM-dd HH:mm:ss"));
                    WriteWideString(element, "End", m.Worked.Clock.End.ToString("yyyy-MM-dd HH:mm:ss"));
                    AppendChild(detail, element);
                }
                if (m.Worked.Break1.IsValid)
                {
                    IXPathNavigable element = CreateElement("Break1");
                    WriteWideString(element, "Start", m.Worked.Break1.Start.ToString("yyyy-MM-dd HH:mm:ss"));
                    WriteWideString(element, "End", m.Worked.Break1.End.ToString("yyyy-MM-dd HH:mm:ss"));
                    AppendChild(detail, element);
                }
                if (m.Worked.Break2.IsValid)
                {
                    IXPathNavigable element = CreateElement("Break2");
                    WriteWideString(element, "Start", m.Worked.Break2.Start.ToString("yyyy-MM-dd HH:mm:ss"));
                    WriteWideString(element, "End", m.Worked.Break2.End.ToString("yyyy-MM-dd HH:mm:ss"));
                    AppendChild(detail, element);
                }

                AppendChild(detailList, detail);
            }

            return detailList;
        }

        private IXPathNavigable WriteDayOfWeekList(IEnumerable<RosterPlannerDayofWeekGroup> list)
        {
            IXPathNavigable dayOfWeekList = CreateElement("DayOfWeekList");

            foreach (var m in list)
            {
                IXPathNavigable dayOfWeek = CreateElement("DayOfWeek");
                // Writes the System.DayOfWeek numeric value, where Sunday is 0 and Saturday is 6,
                // so Monday is written as "1".
                WriteAttribute(dayOfWeek, "Id", ((int) m.DayOfWeek).ToString());
                AppendChild(dayOfWeek, WriterDetailList(m.Details));
                AppendChild(dayOfWeekList, dayOfWeek);
            }

            return dayOfWeekList;
        }

        private IXPathNavigable WriteAreaList(IEnumerable<RosterPlannerAreaGroup> list)
        {
            IXPathNavigable areaList = CreateElement("AreaList");

            foreach (var m in list)
            {
                IXPathNavigable area = CreateElement("Area");
                WriteAttribute(area, "Id", m.AreaId.ToString());
                AppendChild(area, WriteDayOfWeekList(m.DaysOfWeek));
                AppendChild(areaList, area);
            }

            return areaList;
        }

        private IXPathNavigable WriteWeekendingList(IEnumerable<RosterPlannerWeekendingGroup> list)
        {
            IXPathNavigable weekendingList = CreateElement("WeekendingList");

            foreach (var m in list)
            {
                IXPathNavigable weekending = CreateElement("Weekending");
                // The week-ending date serves as the key attribute, formatted yyyy-MM-dd.
                WriteAttribute(weekending, "Id", m.Weekending.ToString("yyyy-MM-dd"));
                AppendChild(weekending, WriteAreaList(m.Areas));
                AppendChild(weekendingList, weekending);
            }

            return weekendingList;
        }

        /// <summary>
        /// The XML is written to the given TextWriter and flushed but not closed, so the caller
        /// keeps ownership of the writer.
        /// </summary>
        public void WriteContainer(TextWriter writer, RosterPlannerContainer container)
        {
            Clear();

            IXPathNavigable root = CreateElement("RosterPlannerContainer");
            // CostType.Scheduled is written as "0" and every other cost type as "1".
            WriteAttribute(root, "CostType", (container.CostType == CostType.Scheduled) ? "0" : "1");
            // GroupByArea is written as "1" for true and "0" for false.
            WriteAttribute(root, "GroupByArea", (container.GroupByArea) ? "1" : "0");

            WriteSiteTarget(root, container.SiteTarget);
            AppendChild(root, WriteWeekendingList(container.WeekendingList));
            AppendChild(root);

            XmlTextWriter xtWriter = new XmlTextWriter(writer);
            xtWriter.Formatting = Formatting.Indented;
            Document.CreateNavigator().WriteSubtree(xtWriter);
            xtWriter.Flush();
        }

        public void WriteContainer(Stream stream, RosterPlannerContainer container)
        {
            // The StreamWriter uses its default UTF-8 encoding. It is not disposed here, so the
            // caller's stream is not closed by this method.
            StreamWriter writer = new StreamWriter(stream);
            this.WriteContainer(writer, container);
        }
    }
}
