/*
 * Pie chart viewer that turns one numeric property of each raw record into a slice.
 * CreateStructureInternal reads the property by reflection in two passes: it first sums all the
 * values, then gives each record a slice that starts at the sum of the earlier slice sizes.
 * Display then draws the slices in order and picks each color by slice index.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;

namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
    public class PieGraphDataViewer : GraphDataViewer
    {
        private string m_property;
        private List<PieSlice> m_slices;

        public PieGraphDataViewer(RawData rawData, DataViewerDescriptor descriptor, string property)
            :base(rawData, descriptor)
        {
            m_property = property;
            m_slices = new List<PieSlice>();
        }

        public override void Display(DisplayInfo displayInfo)
        {
            for (int i = 0; i < m_slices.Count; i++)
            {
                PieSlice slice = m_slices[i];
                slice.Display(displayInfo, i);
            }
        }

        /// <summary>
        /// The named property must exist on the runtime type of every record and must hold a boxed
        /// double; any other numeric type fails the (double) unboxing cast with an
        /// InvalidCastException.
        /// </summary>
        public override void CreateStructureInternal()
        {
            base.CreateStructureInternal ();
            double totalValue = 0;

            // this first phase is going to determin all of the totals so that we can calculate
            // the percentages and what to draw in terms of rotations
            for (int i = 0; i < RawData.Count(); i++)
            {
                object record = RawData.GetData(i);
                PropertyInfo thisProperty = record.GetType().GetProperty(m_property);
                object propValue = thisProperty.GetValue(record, null);
                totalValue += (double)propValue;
            }

            // this is the 2nd phase where we create each slice 
            double degreeStart = 0.0;
            for (int i = 0; i < RawData.Count(); i++)
            {
                object record = RawData.GetData(i);
                PropertyInfo thisProperty = record.GetType().GetProperty(m_property);
                object propValue = thisProperty.GetValue(record, null);
                // degreeEnd is this record's share of 360 degrees, not an absolute end angle;
                // values 1 and 3 give a total of 4, and then slices (0, 90) and (90, 270).
                double degreeEnd = ((double)propValue / totalValue) * 360.0;
                m_slices.Add(new PieSlice(degreeStart, degreeEnd));

                // Accumulating the sizes makes each slice start where the previous one ended.
                degreeStart = degreeStart + degreeEnd;
            }
        }

        private class PieSlice
        {
            private double m_startDeg;
            private double m_endDeg;

            public PieSlice(double degreeStart, double degreeEnd)
            {
                m_startDeg = degreeStart;
                m_endDeg = degreeEnd;
            }

            public double StartDegree
            {
                get { return m_startDeg; }
            }

            public double EndDegree
            {
                get { return m_endDeg; }
            }

            public void Display(DisplayInfo displayInfo, int pieIndex)
            {
                // Every slice is drawn into the same fixed 500 by 500 square at 20,20, so all
                // slices share one circle.
                Rectangle rect = new Rectangle(20, 20, 500, 500);

                List<Color> colorList = new List<Color>();

                colorList.Add(Color.Aqua);
                colorList.Add(Color.Beige);
                colorList.Add(Color.Red);
                colorList.Add(Color.Indigo);
                colorList.Add(Color.Khaki);
                colorList.Add(Color.Green);
                colorList.Add(Color.Yellow);
                colorList.Add(Color.Gray);
                colorList.Add(Color.HotPink);
                colorList.Add(Color.Lavender);

                // Colors repeat every ten slices: slice 10 gets the same color as slice 0.
                int color = pieIndex % 10;

                displayInfo.FillPie(colorList[color], rect, m_startDeg, m_endDeg);
            }
        }
    }
}
