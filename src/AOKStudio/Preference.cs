/*
 * Loads and saves user settings as name = value lines in a text file written and read with the
 * system default encoding.
 */
using System;
using System.IO;
using System.Text;

namespace AOKStudio
{
    /// <summary>
    /// Summary description for Preference.
    /// </summary>
    internal class Preference
    {
        public string OpenFilePath;
        public string ResFilePath;
        public string SaveAsPath;
        public string ResDescFileName;
        public bool UseResDesc;
        public string PreferenceFilePath;

        public Preference(string PreferenceFilePath)
        {
            this.OpenFilePath = "";
            this.ResFilePath = "";
            this.SaveAsPath = "";
            this.ResDescFileName = "";
            this.UseResDesc = true;
            this.PreferenceFilePath = PreferenceFilePath;
        }

        /// <summary>
        /// Names are trimmed and matched case-insensitively; unknown names and lines without "="
        /// are ignored. The value is only the text between the first "=" and a second one, if any.
        /// UseResDesc goes through Convert.ToBoolean, which accepts True or False in any case and
        /// throws FormatException for anything else.
        /// </summary>
        public void LoadPreference()
        {
            if (PreferenceFilePath != "")
            {
                FileInfo PFile = new FileInfo(PreferenceFilePath);

                if (PFile.Exists)
                {
                    StreamReader p = new StreamReader(PreferenceFilePath, System.Text.Encoding.Default);

                    string TmpStr = null;
                    string p_Name;
                    string p_Value;
                    while ((TmpStr = p.ReadLine()) != null)
                    {
                        if (TmpStr.IndexOf("=") > -1)
                        {
                            p_Name = TmpStr.Split('=')[0].Trim();
                            p_Value = TmpStr.Split('=')[1].Trim();
                            switch (p_Name.ToUpper())
                            {
                                case "OPENFILEPATH":
                                    this.OpenFilePath = p_Value;
                                    break;
                                case "RESFILEPATH":
                                    this.ResFilePath = p_Value;
                                    break;
                                case "SAVEASPATH":
                                    this.SaveAsPath = p_Value;
                                    break;
                                case "USERESDESC":
                                    this.UseResDesc = Convert.ToBoolean(p_Value);
                                    break;
                                case "RESDESCFILENAME":
                                    this.ResDescFileName = p_Value;
                                    break;
                            }
                        }
                    }
                    p.Close();
                }
                else
                {
                    // A missing file is created holding one empty line, and every setting keeps
                    // its default.
                    StreamWriter p = new StreamWriter(PreferenceFilePath, false, Encoding.Default);
                    p.WriteLine("");
                    p.Close();
                }
                // Without a description file name, descriptions are switched off even when the
                // file asked for them, so with no settings file UseResDesc ends up false despite
                // the constructor's true.
                if (ResDescFileName == "")
                {
                    UseResDesc = false;
                }
            }
        }

        /// <summary>
        /// Writes every setting in the format LoadPreference parses; bool.ToString gives True or
        /// False, which Convert.ToBoolean reads back. An empty PreferenceFilePath skips saving, as
        /// it skips loading.
        /// </summary>
        public void SavePreferece()
        {
            if (PreferenceFilePath != "")
            {
                StreamWriter p = new StreamWriter(PreferenceFilePath, false, Encoding.Default);

                p.WriteLine("OpenFilePath = " + OpenFilePath);
                p.WriteLine("ResFilePath = " + ResFilePath);
                p.WriteLine("SaveAsPath = " + SaveAsPath);
                p.WriteLine("UseResDesc = " + UseResDesc.ToString());
                p.WriteLine("ResDescFileName = " + ResDescFileName);

                p.Close();
            }

        }
    }
}
