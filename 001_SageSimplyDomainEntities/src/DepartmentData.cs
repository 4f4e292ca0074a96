/*
 * Holds one department's data: ID, code, an English and a foreign name, and an active flag. Each
 * property is stored in a DepartmentDataDHO kept as the entity's TransientDHO. NameInCurrentLang
 * chooses between the two names from the current language setting each time it is read.
 */
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.Common;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
    public class DepartmentData : TransientEntity
    {
        public DepartmentData() : base()
        {
            DepartmentDataDHO data = new DepartmentDataDHO();	                        
            TransientDHO = data; 
        }

        public DepartmentData(DepartmentDataDHO dho) : base(dho)
        {
        }

        public int DeptId
        {
            get { return MyTransientDHO.DeptId; }
            set { MyTransientDHO.DeptId = value; }
        }

        public string DeptCode
        {
            get { return MyTransientDHO.DeptCode; }
            set { MyTransientDHO.DeptCode = value; }
        }

        public string Name                              
        {
            get { return MyTransientDHO.Name; }
            set { MyTransientDHO.Name = value; }
        }
        
        public string ForeignName
        {
            get { return MyTransientDHO.ForeignName; }
            set { MyTransientDHO.ForeignName = value; }
        }
        
        /// <summary>
        /// Read-only and computed on every access, so a language change takes effect at the next
        /// read without reloading the department.
        /// </summary>
        public string NameInCurrentLang
        {
            get
            {
                // When the language is not English, ForeignName is returned as stored, with no
                // fallback to Name when it is null or empty.
                if (SimplyLanguage.Instance.UseEnglish())
                {
                    return Name;
                }
                else
                {
                    return ForeignName;
                }
            }
        }
        
        public bool IsActive
        {
            get { return MyTransientDHO.IsActive; }
            set { MyTransientDHO.IsActive = value; }
        }

        /// <summary>
        /// Gets the DHO.
        /// </summary>
        public new DepartmentDataDHO MyTransientDHO
        {
            // Returns null when TransientDHO is not a DepartmentDataDHO, and the properties above
            // then throw on access.
            get { return TransientDHO as DepartmentDataDHO; }
        }
    }
}
