using System;
using BraveRex.Data;
using BraveRex.Serialize;
using EC3.Data;
using EC3.Serialize;

namespace EC3.Tests
{
    /// <summary>
    /// The program's project (App.mainProject) as the tests that run through the program's App
    /// make it.
    /// </summary>
    internal static class Projects
    {
        /// <summary>
        /// The program's project as its start creates it, with the program's reactor for what is
        /// read.
        /// </summary>
        internal static ProjectSerializer<ProjectData, GeneralData, ElementData, IssueData> NewProgramProject()
        {
            App.mainProject = new ProjectSerializer<ProjectData, GeneralData, ElementData, IssueData>(App.ProgExt, App.ProgDesc, new EC3DeserializationReactor());
            return App.mainProject;
        }

        /// <summary>
        /// A new program project of the given type to calculate: the connections' data set with
        /// their recalculation off, as the imports set it, an S235 steel (every material selector
        /// of the connections takes it), the given sections, and γM0 = γM1 = γM5 = 1, γM2 = 1.25.
        /// </summary>
        internal static ProjectData NewCalculable(ConnectionType type, params Section[] sections)
        {
            NewProgramProject().CreateNew(() => { });
            ProjectData data = App.mainProject.Data;
            foreach (ConnectionType each in Enum.GetValues(typeof(ConnectionType)))
                if (data.Element[each] != null)
                    data.Element[each].IsReCalc = false;

            var steel = new Material();
            steel.Name = "S235";
            steel.Type = Material.MaterialType.Steel;
            steel.Resistance = 235e6;
            steel.Maximum = 360e6;
            steel.Young = 210e9;
            data.General.Materials.Items.Add(steel);
            foreach (Section section in sections)
                data.General.Sections.Items.Add(section);
            // The built-in bolt classes take their names from hidden texts; the bolt checks look
            // classes up by name, so these get plain ones.
            foreach (BoltClass boltClass in data.General.ClassList.Items)
                boltClass.Name = boltClass.TensRes + "/" + boltClass.PlastLim;
            data.Element.Type = type;
            CodeParametersData code = data.Element.CodeParameters;
            code.PartialSafetyCoeffM0 = 1.0;
            code.PartialSafetyCoeffM1 = 1.0;
            code.PartialSafetyCoeffM2 = 1.25;
            code.PartialSafetyCoeffM5 = 1.0;
            return data;
        }
    }
}
