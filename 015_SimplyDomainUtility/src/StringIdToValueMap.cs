namespace Simply.Domain.Utility
{
    /// <summary>
    /// Pairs a resource string id with the value it stands for (a class code, a bank record, ...),
    /// so a list can show the translated string and keep the value.
    /// </summary>
    public class StringIdToValueMap
    {
        private string m_stringID;
        private object m_valueMember;

        public StringIdToValueMap(string stringID, object valueMember)
        {
            m_stringID = stringID;
            m_valueMember = valueMember;
        }

        /// <summary>The resource key of the string shown for the value.</summary>
        public string StringID
        {
            get { return m_stringID; }
        }

        /// <summary>The value the string stands for.</summary>
        public object ValueMember
        {
            get { return m_valueMember; }
        }
    }
}
