/*
 * Persists and restores a list of ConfigInfo settings records as one XML file through
 * XmlSerializer. ConfigInfo and SrcInfo are plain public-field holders, which is what
 * XmlSerializer writes and reads. ConfigSerializer fixes the file path when it is constructed and
 * uses that path for both directions. WriteConfigInfo replaces the whole file with the given
 * records. ReadConfigInfo returns them as an array, or null when the file is absent or cannot be
 * parsed.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace ConfigInfo
{
    #region <Class>
    public struct SrcInfo
    {
        public string Name;
        public string Type;
    }

    public class ConfigInfo
    {
        public string g_ConUserID;

        public string g_ConPassword;

        public bool g_ConPasswordFlag;

        public string g_ConHost;

        public bool g_ExtTypePackageS;

        public bool g_ExtTypePackageH;

        public bool g_ExtTypeProcedure;

        public bool g_ExtTypeFunction;

        public string g_ExtName;

        public string g_ExtCreateDateFrom;

        public string g_ExtCreateDateTo;

        public string g_ExtRefrashDateFrom;

        public string g_ExtRefrashDateTo;

        public bool g_ExtStatusValid;

        public bool g_ExtStatusInvalid;

        public string g_OutFilePath;

        public string g_OutFileName;

        public bool g_OutOption1;

        public bool g_OutOption2;

        /// <summary>
        /// Written as a nested list of SrcInfo entries, each carrying its two public string fields.
        /// </summary>
        public SrcInfo[] g_Src;
    }
    #endregion

    #region <Class>
    public class ConfigSerializer
    {
        private string          m_FileName;
        /// <summary>
        /// Holds the array from the most recent write or read; ReadConfigInfo returns this same
        /// array object.
        /// </summary>
        private ConfigInfo[]              m_Info;

        public ConfigSerializer(string FileName)
        {
            m_FileName = FileName;
        }
        public ConfigSerializer()
        {
            // Joins with a literal backslash, e.g. a current directory of C:\work gives
            // C:\work\Info.xml.
            m_FileName = System.IO.Directory.GetCurrentDirectory() + @"\" + "Info.xml";
        }

        #region <Write ConfigInfo>
        //シリアライズ
        public void WriteConfigInfo(System.Collections.ArrayList cls)
        {
            XmlSerializer info;

            FileStream fs = null;
            try
            {
                m_Info = new ConfigInfo[cls.Count];
                for (int i = 0; i < cls.Count; i++)
                {
                    // An element that is not a ConfigInfo becomes a null entry through the as cast
                    // instead of throwing.
                    m_Info[i] = cls[i] as ConfigInfo;
                }

                info = new XmlSerializer(typeof(ConfigInfo[]));

                // FileMode.Create truncates an existing file, so earlier records are replaced;
                // serializer or I/O exceptions reach the caller once the finally has closed the
                // stream.
                fs = new FileStream(m_FileName, FileMode.Create);

                info.Serialize(fs, m_Info);
            }
            finally
            {
                if (fs != null) fs.Close();
            }
        }
        #endregion

        #region <Read ConfigInfo>
        //デシリアライズ
        public ConfigInfo[] ReadConfigInfo()
        {
            XmlSerializer info;

            FileStream fs = null;

            if ( ! System.IO.File.Exists(m_FileName) )
            {
                return null;
            }

            try
            {
                info = new XmlSerializer(typeof(ConfigInfo[]));

                fs = new FileStream(m_FileName, FileMode.Open);

                m_Info = (ConfigInfo[])info.Deserialize(fs);
            }
            catch (System.Exception ex1)
            {
                m_Info = null;
            }
            finally
            {
                if (fs != null) fs.Close();
            }
            
            return m_Info;
        }
        #endregion
    }
    #endregion


}
