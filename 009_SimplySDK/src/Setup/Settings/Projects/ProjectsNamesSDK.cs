/*
 * Projects names page: reads and writes the project title and the project additional-info titles
 * held in the CompName of the base class's model, numbering titles from one.
 */
using Sage.Simply.Domain.Entities;

namespace SimplySDK.Setup.Settings.Projects
{
    public class ProjectsNamesSDK : NamesTerminologySDK
    {
        AdditionalInfoTitle ProjectsAdditionalInfoTitles
        {
            get { return CompName.ProjectTitles; }
        }

        public string ProjectsTitle
        {
            get { return CompName.ProjectName; }
            // Writes straight into CompName, so the new title is visible to every reader of this
            // instance's model.
            set { CompName.ProjectName = value; }
        }

        public int NumberOfAdditionalInfoTitles { get { return ProjectsAdditionalInfoTitles.NumTitles; } }

        public int NumberOfAdditionalInfoTitlesInUse
        {
            get
            {
                int count = 0;
                // Titles with zero-length text are skipped when counting.
                for (int ndx = 1; ndx <= NumberOfAdditionalInfoTitles; ndx++)
                {
                    if (GetAdditionalInfoTitle(ndx).Length > 0)
                    {
                        count++;
                    }
                }
                return count;
            }
        }

        public string GetAdditionalInfoTitle(int number)
        {
            // Converts the one-based number to a zero-based index.
            return ProjectsAdditionalInfoTitles.GetTitleByNdx(number - 1);
        }

        public void SetAdditionalInfoTitle(int number, string value)
        {
            ProjectsAdditionalInfoTitles.SetTitleByNdx(number - 1, value);
        }
    }
}
