/*
 * Defines the UI software version as a string parameter and splits it into version numbers, one
 * per character. Major, Minor and Patch each take one character by position and convert its ASCII
 * code to a number. They return 0 when the string is empty or too short. Patch1 returns the fourth
 * character as text.
 */
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text;
namespace Ixdalin.Exact.Calibration.Parameter.Identification
{
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public class ParamUISoftwareVersion : BaseParameterString
    {
        #region Implementation

        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>()
        {
            {ParameterAccessLevel.None, ParameterAccessType.ReadWrite},
            {ParameterAccessLevel.User, ParameterAccessType.ReadWrite},
            {ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite},
        };

        /// <summary>
        /// Position 0, 1 and 2 give Major, Minor and Patch respectively.
        /// </summary>
        public int Major
        {
            get
            {
                return RetrieveVersionNumberFromIndex(0);
            }
        }
        public int Minor
        {
            get
            {
                return RetrieveVersionNumberFromIndex(1);
            }
        }
        public int Patch
        {
            get
            {
                return RetrieveVersionNumberFromIndex(2);
            }
        }

        public string Patch1
        {
            get
            {
                return Retrievepatch2VersionNumberFromIndex(3);
            }
        }
        /// <summary>
        /// Returns Value[3] as a one-character string, or null when Value has three characters or
        /// fewer.
        /// </summary>
        private string Retrievepatch2VersionNumberFromIndex(int index)
        {

            if (this.Value.Length > 3)
            {

                string value = this.Value[3].ToString();
                return value;

            }
            return null;
        }
        private int RetrieveVersionNumberFromIndex(int index)
        {
            // An empty or null Value yields 0 for every position.
            if (string.IsNullOrEmpty(Value))
            {
                return 0;
            }
            byte[] valueAsASCII = Encoding.ASCII.GetBytes(Value);
            if (valueAsASCII.Length > index)
            {
                // Subtracting 48, the ASCII code of '0', turns a digit character into its number:
                // for Value "2105", index 0 gives 50-48=2 and index 2 gives 48-48=0.
                return valueAsASCII[index] - 48;
            }
            else
            {
                return 0;
            }
        }

        public ParamUISoftwareVersion() : base(DataIdentifierType.UISoftwareVersion, paramAccessTypes, string.Empty, 4, 4)
        {
        }
        #endregion
    }
}
