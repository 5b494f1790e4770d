using System;

namespace LegendGenerator
{
    // This is the class referenced in the .esriaddinx file's Extension element in the Configuration attribute
    // to load configuration of the Addin
    internal class ThisAddIn
    {
        #region Addin Definitions
        /// <summary>
        /// Add-in metadata below is returned as fixed strings; changing one changes only what these
        /// properties report.
        /// </summary>
        internal static string Name
        {
            get
            {
                return "LegendGenerator";
            }
        }

        /// <summary>
        /// The GUID identifies the add-in and is expected to stay the same between builds.
        /// </summary>
        internal static string AddInID
        {
            get
            {
                return "{cf149dbd-0936-4bad-8094-370870cf24ed}";
            }
        }

        internal static string Company
        {
            get
            {
                return "JalraRix Wien";
            }
        }
        
        internal static string Version
        {
            get
            {
                return "5.5";
            }
        }
        
        internal static string Description
        {
            get
            {
                return "Creates a map legend out of a legend table.";
            }
        }

        internal static string Author
        {
            get
            {
                return "RenriLix";
            }
        }

        internal static string Date
        {
	        get
	        {
                // Date is kept as a plain day.month.year string, not a DateTime, so nothing parses
                // it here.
                return "13.04.2012";
	        }
        }

        #endregion

        #region IDs
        // use explicit ids instead of the ids provided by the project wizard.
        internal class IDs
        {
            internal static string LegendGeneratorButton
            {
                get 
                {
                    // This ID is used in place of the wizard-generated one, so any reference to
                    // the button must match it exactly.
                    return "JalraRix_Wien_LegendGenerator_LegendGeneratorButton";
                }
            }
        }
        #endregion
    }
}
