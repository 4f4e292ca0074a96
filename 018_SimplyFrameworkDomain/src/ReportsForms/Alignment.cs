using System;

using Sage.Simply.DataTypes;

namespace Simply.Framework.Domain.ReportsForms
{
    /// <summary>
    /// represent the alignment of text in a column
    /// </summary>
    [Serializable]
    public struct Alignment
    {
        /// <summary>
        /// Represent the horizontal alignment
        /// </summary>
        private HAlign m_HAlign;

        /// <summary>
        /// Represent the vertical alignment
        /// </summary>
        private VAlign m_VAlign;

        /// <summary>
        /// A struct, so copies are independent; changing HAlign on a copy leaves the original
        /// unchanged.
        /// </summary>
        public Alignment ( HAlign horizontal, VAlign Vertical )
        {
            m_HAlign = horizontal;
            m_VAlign = Vertical;
        }

        public HAlign HAlign
        {
            get { return m_HAlign; }
            set { m_HAlign = value; }
        }

        public VAlign VAlign
        {
            get { return m_VAlign; }
            set { m_VAlign = value; }
        }

        /// <summary>
        /// Builds a new value each call from the Default members of both enums, for a grid that has
        /// no default of its own.
        /// </summary>
        public static Alignment Default
        {
            //with the 'UGrid' used that does not support the default, we have to define one
            get { return new Alignment( HAlign.Default, VAlign.Default ); }
        }
    }
}
