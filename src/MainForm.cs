/*
 * Manages a database of device, item and basket objects kept in the db object, and upgrades its
 * XML file format. The ECAT lookup helpers scan db's lists in order and return either a position
 * (-1 when absent) or a reference (null when absent). Those positions are what the sort routines
 * and basket searches work with. Upgrading starts in ConvertDatabaseToCurrentVersion, which reads
 * the DBversion element through GetDBversion and runs one conversion step per pass. Each step
 * rewrites the file through a temporary copy and stamps the next version with SetDBversion. Passes
 * repeat until the stored version equals TOOL_VERSION. CompareDbVerToCurrentVer uses
 * GetVersionNumbers to rank a file's version against the tool's own.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Linq;
using System.IO;
using System.Linq;
using System.Threading;


namespace IoConfigurationUtil
{
    public partial class MainForm : Form
    {
        #region CONSTANTS
        // Database Version Conversion Error Codes
        const int VERSIONS_STR_ARRAY_LEN = 3;
        /// <summary>
        /// Return codes of the database version routines are negative so that 0 can mean success;
        /// callers of SetDBversion, GetVersionNumbers and the conversion steps test for a nonzero
        /// result.
        /// </summary>
        const int DB_VERSION_NOT_FOUND_IN_FILE = -11;
        const int SET_DATABASE_VERSION_FILE_STREAM_ERROR = -12;
        const int FILE_COPY_ERROR = -13;
        const int NULL_STRING_ERROR = -14;
        const int GET_VERSION_NUMBER_STRING_FORMAT_ERROR = -15;
        const int GET_VERSION_NUMBER_PARSE_ERROR = -16;
        const int UNRECOGNIZABLE_DATABASE_VERSION = -17;
        const int DATABASE_FORMAT_ERROR = -18;
        public const string TAB = "   ";
        public const string H_BAR = "____________________________________________________________________";
        public const string STAR_BAR = "********************************************************************";

        // constants for configuration file creation
        private const uint FLASH_CONFIG_MAGIC_NUMBER = 0xF1A54CF6;
        /// <summary>
        /// Holds the same four bytes as FLASH_CONFIG_MAGIC_NUMBER in reverse order (F1 A5 4C F6
        /// becomes F6 4C A5 F1), which is the value the magic number reads as when its bytes are
        /// taken in the opposite order.
        /// </summary>
        private const uint FLASH_CONFIG_MAGIC_NUMBER_LE = 0xF64CA5F1;
        public const uint CONFIG_FILE_VERSION = 0x00;

        // Node-id-specific definitions
        private const Byte VALID_BLOCK = 0x78;
        /// <summary>
        /// Every protocol ID sets only the top hex digit, the field that PROTOCOL_TYPE_MASK
        /// selects.
        /// </summary>
        private const UInt32 PROFIBUS_PROTOCOL_ID = 0x10000000;
        private const UInt32 PROFINET_PROTOCOL_ID = 0x20000000;
        private const UInt32 ETHERNET_IP_PROTOCOL_ID = 0x30000000;
        private const UInt32 MODBUS_TCP_PROTOCOL_ID = 0x40000000;
        private const UInt32 ETHERCAT_PROTOCOL_ID = 0x70000000;
        private const UInt32 POWERLINK_PROTOCOL_ID = 0x80000000;

        /// <summary>
        /// These bases step by 0x10000 and sit entirely inside OBJECT_TYPE_MASK, so they do not
        /// overlap the protocol digit or the 16-bit object ID field.
        /// </summary>
        private const UInt32 EENVM_CI_DEVICE_CONFIG_BASE       = 0x10000;
        private const UInt32 EENVM_CI_ITEM_CONFIG_BASE         = 0x20000;
        private const UInt32 EENVM_CI_BASKET_CONFIG_BASE       = 0x30000;
        private const UInt32 EENVM_EXTENSION_DATA_BASE         = 0x50000;

        private const UInt16 ETHERCAT_UNMAPPED_ITEM_MASK       = 0x8000;

        /// <summary>
        /// The three masks split a 32-bit value into disjoint fields; for example, 0x70020005 gives
        /// 0x70000000 (ETHERCAT_PROTOCOL_ID) under PROTOCOL_TYPE_MASK, 0x20000
        /// (EENVM_CI_ITEM_CONFIG_BASE) under OBJECT_TYPE_MASK and 0x5 under OBJECT_ID_MASK.
        /// </summary>
        private const UInt32 PROTOCOL_TYPE_MASK                = 0xF0000000;
        private const UInt32 OBJECT_TYPE_MASK                  = 0xF0000;
        private const UInt32 OBJECT_ID_MASK                    = 0xFFFF;

        private const int HEADER_LEN                           = 296;

        private bool deviceImportFailed = false;
        private bool itemImportFailed = false;
        private bool basketImportFailed = false;
        private bool devExtensionImportFailed = false;

        // Device import error codes
        private const int PB_ITEM_IMPORT_ERROR                 = -101;
        private const int PN_ITEM_IMPORT_ERROR                 = -102;
        private const int EIP_ITEM_IMPORT_ERROR                = -103;
        private const int MB_ITEM_IMPORT_ERROR                 = -104;
        private const int ECAT_ITEM_IMPORT_ERROR               = -107;
        private const int PLINK_ITEM_IMPORT_ERROR              = -108;
        private const int PB_DEV_IMPORT_ERROR                  = -121;
        private const int PN_DEV_IMPORT_ERROR                  = -122;
        private const int EIP_DEV_IMPORT_ERROR                 = -123;
        private const int MB_DEV_IMPORT_ERROR                  = -124;
        private const int ECAT_DEV_IMPORT_ERROR                = -127;
        private const int PLINK_DEV_IMPORT_ERROR               = -128;
        private const int PB_BASKET_IMPORT_ERROR               = -141;
        private const int PN_BASKET_IMPORT_ERROR               = -142;
        private const int EIP_BASKET_IMPORT_ERROR              = -143;
        private const int MB_BASKET_IMPORT_ERROR               = -144;
        private const int ECAT_BASKET_IMPORT_ERROR             = -147;
        private const int PLINK_BASKET_IMPORT_ERROR            = -148;
        private const int PB_DEV_EXT_IMPORT_ERROR              = -161;
        private const int PN_DEV_EXT_IMPORT_ERROR              = -162;
        private const int EIP_DEV_EXT_IMPORT_ERROR             = -163;
        private const int MB_DEV_EXT_IMPORT_ERROR              = -164;
        private const int ECAT_DEV_EXT_IMPORT_ERROR            = -167;
        private const int PLINK_DEV_EXT_IMPORT_ERROR           = -168;

        private DuplicateFightWinner winner;

        private List<Node> Nodes;
        private BinaryReader br;
        private const UInt32 EIP_OBJECT_EXTENSIONS_PERMISSION_NUMBER = 0xF1D00B1E;

        // Permission file error codes
        private const int PERMS_FILE_ERROR_NO_ERROR = 0;
        private const int PERMS_FILE_ERROR_FILE_DOESNT_EXIST = -1000;
        private const int PERMS_FILE_ERROR_FILE_STREAM_EXCEP = -1001;
        private const int PERMS_FILE_ERROR_BIN_READER_ARG_EXCEP = -1002;
        private const int PERMS_FILE_ERROR_WRONG_NUMBER = -1003;

        public bool objectExtensionsEnabled;
        public int permissionsFileErrorCode;

        #endregion CONSTANTS
        #region PUBLIC FIELDS

        private string dbPath;
        public string loadPath;
        public string templatePathSemiProfile;

        private MainFormMode mode;
        private AddButtonAction AddButAction;
        private ExportButtonAction ExportButAction;

        /// <summary>
        /// ConvertDatabaseToCurrentVersion keeps converting until a file's DBversion text equals
        /// this string exactly, and ConvertTo_v1_8_0 stamps it. GetVersionNumbers must be able to
        /// parse it as three dot-separated numbers, or CompareDbVerToCurrentVer returns Error for
        /// every file.
        /// </summary>
        public const string TOOL_VERSION = "v1.8.0";
        public const string PB_NAME = "Profibus";
        public const string PN_NAME = "Profinet";
        public const string EIP_NAME = "EtherNet/IP";
        public const string MB_NAME = "Modbus/TCP";
        public const string ECAT_NAME = "EtherCAT";
        public const string PLINK_NAME = "POWERLINK";
        public const string BINARY_GEN_NAME = "fido-none-elf-binary-gen.exe";
        public const string OBJ_COPY_NAME = "fido-none-elf-objcopy.exe";
        public const string DUPLICATES_WARNING_MESSAGE = "If the database and the configuration file both contain devices, items, and/or baskets with the same ID,\nshould the duplicate device(s), item(s) and/or basket(s) in the configuration file be discarded?\n\nSelect No to replace duplicate objects in the database with those in the configuration file.";
        public const string LOAD_FILE_EXTENSION = ".load";
        public const string ELF_FILE_EXTENSION = ".elf";

        public const byte TEMPLATE_FILE_VERSION = 0x00;
        public const byte TEMPLATE_FILE_DATABASE_VER_SIZE = 1;
        /// <summary>
        /// 32 bytes of hash match TEMPLATE_FILE_HASH_BIT_LENGTH, because 32 × 8 = 256 bits.
        /// </summary>
        public const byte TEMPLATE_FILE_HASH_SIZE = 32;
        public const byte TEMPLATE_FILE_HASH_ALGO_SIZE = 4;
        public const byte TEMPLATE_FILE_NUMBER_OF_PROFILES_SIZE = 4;
        public const byte TEMPLATE_FILE_PROFILE_CONFIG_SIZE = 10;
        public const ushort TEMPLATE_FILE_HASH_BIT_LENGTH = 256;

        #endregion PUBLIC FIELDS

        #region PRIVATE FIELDS

        private Thread ExportValidator;

        #endregion PRIVATE FIELDS

        #region CONTROLS

        private IContainer components;
        private TreeView DeviceTreeView;
        private Button EditDevBut;
        private Button DeleteDevBut;
        private Button EditItemBut;
        private Button DeleteItemBut;
        private MenuStrip menuStrip;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem1;
        private TreeView ItemTreeView;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem1;
        private ToolStripMenuItem saveToolStripMenuItem1;
        private ToolStripMenuItem saveAsToolStripMenuItem1;
        private ToolStripMenuItem closeToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStrip toolStrip1;
        private ToolStripSeparator toolStripSeparator3;
        private StatusStrip statusStrip1;
        private ToolStripButton OpenDBbut;
        private ToolStripButton SaveDBbutton;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripSplitButton AddBut;
        private Button AddBasketBut;
        private Button DeleteBasketBut;
        private Button EditBasketBut;
        private TreeView BasketTreeView;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem defaultToolStripMenuItem;
        private ToolStripMenuItem deviceToolStripMenuItem2;
        private ToolStripMenuItem itemToolStripMenuItem2;
        private Button AddItemBut;
        private Button AddDevBut;
        private ToolStripMenuItem exportToolStripMenuItem1;
        private ToolStripMenuItem databaseReportToolStripMenuItem;
        private ToolStripMenuItem selectObjectsToExportToolStripMenuItem;
        private ToolStripMenuItem exportSelectedObjectsToolStripMenuItem;
        private ToolStripMenuItem jTAGableConfigurationFileToolStripMenuItem;
        private ToolStripMenuItem bootloadableConfigurationFileToolStripMenuItem;
        private TabControl tabControl1;
        private TabPage DeviceTabPage;
        private TabPage ItemTabPage;
        private TabPage BasketTabPage;
        private ToolStripMenuItem binaryConfigurationFileToolStripMenuItem;
        private ToolStripMenuItem importFileToolStripMenuItem;
        private ContextMenuStrip ObjectTreeViewContextMenu;
        private TreeView contextMenuTree;   // the tree the context menu was opened on (Mono leaves SourceControl null for Show(control, point))
        private ToolStripMenuItem editContextMenuItem;
        private ToolStripMenuItem duplicateContextMenuItem;
        private ToolStripMenuItem addContextMenuItem;
        private ToolStripMenuItem deleteContextMenuItem;
        private ToolStripButton SelectObjectsForExportBut;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton ImportBut;
        private ToolStripButton ExportDBreportBut;
        private ToolStripSplitButton ExportBut;
        private ToolStripMenuItem exportBinaryFileToolStripMenuItem;
        private ToolStripMenuItem exportLOADFileToolStripMenuItem;
        private ToolStripMenuItem exportELFFileToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem deviceToolStripMenuItem1;
        private ToolStripMenuItem itemToolStripMenuItem1;
        private ToolStripMenuItem basketToolStripMenuItem;
        private ToolStripButton StopSelectingBut;
        private ToolStripMenuItem sRECconfigurationFileToolStripMenuItem;
        private ToolStripMenuItem exportSRECFileToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        private Button DevExtBut;
        private ToolStripMenuItem extensionsContextMenuItem;
        private ToolStripStatusLabel toolStripStatusGuid;
        private ToolStripStatusLabel toolStripStatusGuidLabel;
        private ToolStripStatusLabel toolStripStatusExportTag;
        private ToolStripStatusLabel toolStripStatusExportTagLabel;
        private ToolStripButton TemplateFileBut;
        private ToolStripMenuItem templateFileToolStripMenuItem;

        #endregion CONTROLS

        /// <summary>
        /// Returns the position in db.ECATdevices of the first device with this ID, or -1, so
        /// callers can index ECATdevices and ECATdeviceConfig in step.
        /// </summary>
        public int findECATdevice(UInt32 targetID)
        {
            for (int i = 0; i < db.ECATdevices.Count; i++)
            {
                if (db.ECATdevices[i].deviceID == targetID)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the first device object whose deviceID matches, or null when none does, rather
        /// than its position.
        /// </summary>
        public ECATdevice getECATdeviceRefByID(UInt32 targetID)
        {
            foreach (ECATdevice currdev in db.ECATdevices)
            {
                if (currdev.deviceID == targetID)
                {
                    return currdev;
                }
            }
            return null;
        }

        public int findECATitem(UInt32 targetID)
        {
            for (int i = 0; i < db.ECATitems.Count; i++)
            {
                if (db.ECATitems[i].itemID == targetID)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Matches on the object index alone and returns the first hit whatever its type;
        /// findECATprofileItemByIndex narrows the match by type as well.
        /// </summary>
        public int findECATitemByIndex(UInt32 targetIndex)
        {
            for (int i = 0; i < db.ECATitems.Count; i++)
            {
                if (db.ECATitems[i].index == targetIndex)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// An item counts only when both its index and its type match, so items that share an index
        /// but differ in type can be told apart.
        /// </summary>
        public int findECATprofileItemByIndex(UInt32 targetIndex, UInt16 type)
        {
            for (int i = 0; i < db.ECATitems.Count; i++)
            {
                if (db.ECATitems[i].index == targetIndex && db.ECATitems[i].type == type)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// The type argument selects the profileMapping entry, and the result is a position inside
        /// that entry's itemMappings, not a position in db.ECATitems; -1 means no mapping has this
        /// object index.
        /// </summary>
        public int findECATtemplateItemByIndex(UInt32 targetIndex, int type)
        {
            for (int i = 0; i < profileMapping[type].itemMappings.Count; i++)
            {
                if (profileMapping[type].itemMappings[i].objectIndex == targetIndex)
                {
                    return i;
                }
            }
            return -1;
        }

        public int findECATbasket(UInt32 targetID)
        {
            for (int i = 0; i < db.ECATbaskets.Count; i++)
            {
                if (db.ECATbaskets[i].basketID == targetID)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Collects every basket position whose deviceID matches, so one device can show up in
        /// several baskets; the bool result only reports whether the list is non-empty.
        /// </summary>
        private bool findECATdeviceInBaskets(UInt32 targetID, out List<int> foundInBaskets)
        {
            foundInBaskets = new List<int>(); 
            for (int i = 0; i < db.ECATbaskets.Count; i++)
            {
                if (db.ECATbaskets[i].deviceID == targetID)
                {
                    foundInBaskets.Add(i);
                }
            }
            if (foundInBaskets.Count > 0)
                return true;
            return false;
        }

        /// <summary>
        /// enumItemIndex is a position in ECATitems, not an itemID. The method lists the IDs of
        /// items whose subindex data type equals that item's index, and it can return one ID more
        /// than once.
        /// </summary>
        private bool findECATEnumItems(int enumItemIndex, out List<string> foundInItems)
        {
            foundInItems = new List<string>();
            var enumItem = db.ECATitems[enumItemIndex]; 
            // Pairs each item with each of its subindex entries, keeps the pairs whose dataType
            // equals the chosen item's index, and turns the owning item's ID into a decimal
            // string; an item with two matching subindex entries is listed twice.
            var items = db.ECATitems.SelectMany(item => item.subindex, (item, subindex) => new { item, subindex }).Where(e => e.subindex.dataType == enumItem.index).Select(e => e.item.itemID.ToString());

            foundInItems = items.ToList(); 

            if (foundInItems.Count > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Returns the positions of the baskets whose item list holds this itemID.
        /// </summary>
        private bool findECATitemInBaskets(UInt32 targetID, out List<int> foundInBaskets)
        {
            foundInBaskets = new List<int>();
            for (int i = 0; i < db.ECATbaskets.Count; i++)
            {
                for (int j = 0; j < db.ECATbaskets[i].items.Count; j++)
                {
                    if (db.ECATbaskets[i].items[j].itemID == targetID)
                    {
                        // The break stops scanning the current basket after its first match, so
                        // each basket position is added once even if the item repeats inside it.
                        foundInBaskets.Add(i);
                        break;
                    }
                }
            }
            if (foundInBaskets.Count > 0)
                return true;
            return false;
        }

        public ECATdevice getDefaultECATdevice()
        {
            return db.defECATdev;
        }

        public ECATdeviceProfileCongfiguration getDefaultECATdeviceCfg()
        {
            return db.defECATdevProfConf;
        }

        public ECATitem getDefaultECATitem()
        {
            return db.defECATitem;
        }

        /// <summary>
        /// Builds decimal ID strings in the same order as db.ECATdevices, so entry i of the array
        /// describes ECATdevices[i].
        /// </summary>
        public string[] getECATdeviceIDs()
        {
            string[] devIDs = new string[db.ECATdevices.Count];
            for (int i = 0; i < db.ECATdevices.Count; i++)
            {
                devIDs[i] = (db.ECATdevices[i].deviceID).ToString();
            }
            return devIDs;
        }

        public string[] getECATitemIDs()
        {
            string[] itemIDs = new string[db.ECATitems.Count];
            for (int i = 0; i < db.ECATitems.Count; i++)
            {
                itemIDs[i] = (db.ECATitems[i].itemID).ToString();
            }
            return itemIDs;
        }

        /// <summary>
        /// Sorts devices by deviceID in ascending order with a bubble sort instead of List.Sort.
        /// Each swap also moves the matching ECATdeviceConfig entry, which keeps
        /// ECATdeviceConfig[i] paired with ECATdevices[i]. Both lists must be at least as long as
        /// ECATdevices.
        /// </summary>
        private void sortECATdevices()
        {
            for (int i = 0; i < db.ECATdevices.Count - 1; i++)
            {
                for (int j = 0; j < db.ECATdevices.Count - i - 1; j++)
                {
                    if (db.ECATdevices[j].deviceID > db.ECATdevices[j + 1].deviceID)
                    {
                        // sort devices
                        ECATdevice temp = db.ECATdevices[j];
                        // Both parallel lists are swapped together; swapping only the devices
                        // would attach each configuration to the wrong device.
                        ECATdeviceProfileCongfiguration tempCfg = db.ECATdeviceConfig[j];
                        db.ECATdevices[j] = db.ECATdevices[j + 1];
                        db.ECATdeviceConfig[j] = db.ECATdeviceConfig[j + 1];
                        db.ECATdevices[j + 1] = temp;
                        db.ECATdeviceConfig[j + 1] = tempCfg;
                    }
                }
            }
        }

        /// <summary>
        /// List.Sort does not preserve order among equal keys, so items that share an itemID may
        /// come out in any relative order.
        /// </summary>
        private void sortECATitems()
        {
            db.ECATitems.Sort((item1, item2) => item1.itemID.CompareTo(item2.itemID));
        }

        private void sortECATbaskets()
        {
            db.ECATbaskets.Sort((basket1, basket2) => basket1.basketID.CompareTo(basket2.basketID));
        }

        /// <summary>
        /// Scans the file line by line for the first line containing DBversion and returns the text
        /// between that line's first '&gt;' and the next '&lt;'. It returns null when dbPath is
        /// null or no such line is found.
        /// </summary>
        private string GetDBversion(string dbPath)
        {
            StreamReader sr;
            string line;
            string version = null;

            if (dbPath == null)
            {
                return null;
            }

            sr = new StreamReader(dbPath);
            // The do-while reads one line before it tests EndOfStream; ReadLine can still return
            // null on an empty file, which the null test covers.
            do
            {
                line = sr.ReadLine();
                if (line != null && line.Contains("DBversion"))
                {
                    // For a line such as "    <DBversion>v1.7.0</DBversion>", the Substring call
                    // yields "v1.7.0</DBversion>" and the Remove call cuts it back to "v1.7.0".
                    version = line.Substring(line.IndexOf('>') + 1);
                    version = version.Remove(version.IndexOf('<'));
                    break;
                }
            }
            while (!sr.EndOfStream);

            sr.Close();

            return version;
        }

        /// <summary>
        /// Copies the file line by line into a temporary file, replacing the value on every
        /// DBversion line, then copies the temporary file back over dbPath. It returns 0 on success
        /// or DB_VERSION_NOT_FOUND_IN_FILE, SET_DATABASE_VERSION_FILE_STREAM_ERROR or
        /// FILE_COPY_ERROR.
        /// </summary>
        private int SetDBversion(string dbVer, string dbPath)
        {
            string line;
            string part;

            string tempPath = Path.GetTempFileName();

            bool replacedVersion = false;
            if (dbVer == null || dbPath == null)
            {
                return NULL_STRING_ERROR;
            }

            try
            {
                using (StreamReader sr = new StreamReader(dbPath))
                {
                    using (StreamWriter sw = new StreamWriter(tempPath))
                    {
                        while (!sr.EndOfStream)
                        {
                            line = sr.ReadLine();
                            if (line.Contains("DBversion"))
                            {
                                // The line is kept up to and including its first '>' and from its
                                // last '<' onward, with dbVer placed between, so
                                // "<DBversion>v1.7.0</DBversion>" becomes
                                // "<DBversion>v1.8.0</DBversion>" while its indentation stays the
                                // same.
                                part = line.Substring(0, line.IndexOf(">") + 1);
                                line = line.Substring(line.LastIndexOf("<"));
                                line = part + dbVer + line;
                                replacedVersion = true;
                            }
                            sw.WriteLine(line);
                        }
                        sw.Close();
                        sr.Close();
                    }
                }

                if (!replacedVersion)
                    return DB_VERSION_NOT_FOUND_IN_FILE;
            }
            catch (Exception)
            {
                return SET_DATABASE_VERSION_FILE_STREAM_ERROR;
            }

            // copy tempPath contents to dbPath
            try
            {
                // The original file is overwritten only after the whole rewritten copy has been
                // written, so a failure while reading or writing leaves dbPath unchanged.
                File.Copy(tempPath, dbPath, true);
            }
            catch (Exception)
            {
                return FILE_COPY_ERROR;
            }
            File.Delete(tempPath);

            return 0;
        }

        /// <summary>
        /// The result describes the database relative to this tool. Earlier means the file's
        /// version is older than TOOL_VERSION, Current means it is equal, Later means it is newer,
        /// and Error means either string would not parse.
        /// </summary>
        private DatabaseVersionStatus CompareDbVerToCurrentVer(string dbVersion)
        {
            uint dbMajVer, dbMinVer, dbMaintVer;
            uint thisMajVer, thisMinVer, thisMaintVer;
            if (dbVersion == null)
            {
                return DatabaseVersionStatus.Error;
            }

            if (GetVersionNumbers(MainForm.TOOL_VERSION, out thisMajVer, out thisMinVer, out thisMaintVer) != 0)
                return DatabaseVersionStatus.Error;


            if (GetVersionNumbers(dbVersion, out dbMajVer, out dbMinVer, out dbMaintVer) != 0)
                return DatabaseVersionStatus.Error;

            // Compares major, then minor, then maintenance numbers, so with the tool at 1.8.0 a
            // file at 1.7.9 is Earlier, 1.8.0 is Current and 2.0.0 is Later.
            if (thisMajVer > dbMajVer)
            {
                return DatabaseVersionStatus.Earlier;
            }
            else if (thisMajVer == dbMajVer)
            {
                if (thisMinVer > dbMinVer)
                {
                    return DatabaseVersionStatus.Earlier;
                }
                else if (thisMinVer == dbMinVer)
                {
                    if (thisMaintVer > dbMaintVer)
                    {
                        return DatabaseVersionStatus.Earlier;
                    }
                    else if (thisMaintVer == dbMaintVer)
                    {
                        return DatabaseVersionStatus.Current;
                    }
                    else
                    {
                        return DatabaseVersionStatus.Later;
                    }
                }
                else
                {
                    return DatabaseVersionStatus.Later;
                }
            }
            return DatabaseVersionStatus.Later;

        }

        /// <summary>
        /// Parses a string of the form "vA.B.C" into three unsigned numbers; the outputs stay 0
        /// whenever an error code is returned.
        /// </summary>
        private int GetVersionNumbers(string verStr, out uint majVer, out uint minVer, out uint maintVer)
        {
            char[] charsToSplit = new char[] { '.' };
            char[] vChar = new char[] { 'v' };
            string[] versions = new string[VERSIONS_STR_ARRAY_LEN];

            majVer = 0;
            minVer = 0;
            maintVer = 0;

            if (verStr == null)
            {
                return NULL_STRING_ERROR;
            }

            if (verStr.Split('.').Length - 1 != 2)
            {
                return GET_VERSION_NUMBER_STRING_FORMAT_ERROR;
            }
            // TrimStart removes every leading 'v', so "v1.8.0" and "1.8.0" both parse to 1, 8 and
            // 0.
            verStr = verStr.TrimStart(vChar);
            versions = verStr.Split(charsToSplit, VERSIONS_STR_ARRAY_LEN);

            try
            {
                // A part that is not a plain number, such as "8a", throws FormatException and
                // gives GET_VERSION_NUMBER_PARSE_ERROR.
                majVer = UInt32.Parse(versions[0]);
                minVer = UInt32.Parse(versions[1]);
                maintVer = UInt32.Parse(versions[2]);
            }
            catch (FormatException)
            {
                return GET_VERSION_NUMBER_PARSE_ERROR;
            }

            return 0;
        }

        /// <summary>
        /// Moves the file forward one version per pass until its DBversion equals TOOL_VERSION, and
        /// returns 0 or the first step's error. The file must hold one of the versions listed
        /// below. Any other value, including TOOL_VERSION itself, takes the default case and
        /// returns UNRECOGNIZABLE_DATABASE_VERSION.
        /// </summary>
        public int ConvertDatabaseToCurrentVersion(string dbPath)
        {
            if (dbPath == null)
                return NULL_STRING_ERROR;
            string dbVersion = GetDBversion(dbPath);
            if (dbVersion == null)
                return UNRECOGNIZABLE_DATABASE_VERSION;

            int conversionError;
            do
            {
                // The code is reset on each pass, so the value returned always belongs to the most
                // recent step.
                conversionError = -1;
                switch (dbVersion)
                {
                    // Cases that call SetDBversion only change the version stamp, while the
                    // ConvertTo_ cases also change the layout. A file at v1.6.0, for example, goes
                    // through ConvertTo_v1_7_0 and then ConvertTo_v1_8_0.
                    case "v1.0.0":
                        conversionError = SetDBversion("v1.0.1", dbPath);
                        break;
                    case "v1.0.1":
                        conversionError = SetDBversion("v1.0.2", dbPath);
                        break;
                    case "v1.0.2":
                        conversionError = SetDBversion("v1.0.3", dbPath);
                        break;
                    case "v1.0.3":
                        conversionError = ConvertTo_v1_0_4(dbPath);
                        break;
                    case "v1.0.4":
                        conversionError = ConvertTo_v1_1_0(dbPath);
                        break;
                    case "v1.1.0":
                        conversionError = SetDBversion("v1.2.0", dbPath);
                        break;
                    case "v1.2.0":
                        conversionError = SetDBversion("v1.3.0", dbPath);
                        break;
                    case "v1.3.0":
                        conversionError = ConvertTo_v1_4_0(dbPath);
                        break;
                    case "v1.4.0":
                        conversionError = SetDBversion("v1.5.0", dbPath);
                        break;
                    case "v1.5.0":
                        conversionError = SetDBversion("v1.6.0", dbPath);
                        break;
                    case "v1.6.0":
                        conversionError = ConvertTo_v1_7_0(dbPath);
                        break;
                    case "v1.7.0":
                        conversionError = ConvertTo_v1_8_0(dbPath);
                        break;
                    default:
                        conversionError = UNRECOGNIZABLE_DATABASE_VERSION;
                        break;
                }
                // Stopping at the first failure leaves the file at the last version that was
                // stamped successfully, because each step replaces the file only as a whole.
                if (conversionError != 0)
                {
                    break;
                }
                // The version is read again from the file, not assumed, so the next pass
                // dispatches on whatever the previous step actually wrote.
                dbVersion = GetDBversion(dbPath);
                if (dbVersion == null)
                    return UNRECOGNIZABLE_DATABASE_VERSION;
            }
            while (dbVersion != TOOL_VERSION);
            return conversionError;
        }

        /// <summary>
        /// Rewrites every ECATitem element so that its subindex list holds exactly 64 nine-line
        /// entries. The entries in use are packed at the front and followed by empty ones. The file
        /// is then stamped with TOOL_VERSION. The old layout must have 64 entries in two banks of
        /// 32, with the element at a fixed line offset holding both bank counts.
        /// </summary>
        private int ConvertTo_v1_8_0(string dbPath)
        {
            string tempPath = Path.GetTempFileName();
            int i;
            string line;
            UInt16 firstBankCount, secondBankCount;

            // The empty entry spans nine lines, the same line count every copy and skip loop below
            // uses per entry, so the padding keeps the nine-lines-per-entry layout.
            string newSubitem = "<SubindexDesc>\r\n" +
                                "                                            <dataType>0</dataType>\r\n" +
                                "                                            <arrLen>0</arrLen>\r\n" +
                                "                                            <accessFlags>0</accessFlags>\r\n" +
                                "                                            <itemInfoLen>1</itemInfoLen>\r\n" +
                                "                                            <itemInfo>0</itemInfo>\r\n" +
                                "                                            <nameLen>0</nameLen>\r\n" +
                                "                                            <name />\r\n" +
                                "                                          </SubindexDesc>";

            using (StreamReader sr = new StreamReader(dbPath))
            {
                using (StreamWriter sw = new StreamWriter(tempPath))
                {
                    while (!sr.EndOfStream)
                    {
                        line = sr.ReadLine();
                        sw.WriteLine(line);
                        // Matches only the opening tag of a single item: a closing tag contains
                        // '/', and the list tag contains "ECATitems".
                        if (line.Contains("ECATitem") && !line.Contains("/") && !line.Contains("ECATitems"))
                        {
                            // Copies the six lines that lie between the item's opening tag and the
                            // line holding the packed counts.
                            sw.WriteLine(sr.ReadLine());
                            sw.WriteLine(sr.ReadLine());
                            sw.WriteLine(sr.ReadLine());
                            sw.WriteLine(sr.ReadLine());
                            sw.WriteLine(sr.ReadLine());
                            sw.WriteLine(sr.ReadLine());
                            // This seventh line holds both bank counts; its element text is
                            // isolated by cutting after the first '>' and before the next '<'.
                            line = sr.ReadLine();
                            sw.WriteLine(line);
                            line = line.Substring(line.IndexOf(">") + 1);
                            if (line != "")
                                line = line.Remove(line.IndexOf("<"));
                            // The low byte is the first bank's count and the high byte the
                            // second's; for example, 515 (0x0203) gives firstBankCount 3 and
                            // secondBankCount 2.
                            UInt16 packedCounts = UInt16.Parse(line);
                            firstBankCount = (UInt16)(packedCounts & 0xFF);
                            secondBankCount = (UInt16)((packedCounts & 0xFF00) >> 8);
                            // Copies the one line that lies between the counts line and the first
                            // subindex entry.
                            sw.WriteLine(sr.ReadLine());
                            // Keeps the first bank's used entries, which occupy slots 0 to
                            // firstBankCount - 1.
                            for (i = 0; i < firstBankCount; i++)
                            {
                                sw.WriteLine(sr.ReadLine());
                                sw.WriteLine(sr.ReadLine());
                                sw.WriteLine(sr.ReadLine());
                                sw.WriteLine(sr.ReadLine());
                                sw.WriteLine(sr.ReadLine());
                                sw.WriteLine(sr.ReadLine());
                                sw.WriteLine(sr.ReadLine());
                                sw.WriteLine(sr.ReadLine());
                                sw.WriteLine(sr.ReadLine());
                            }
                            // Drops the unused rest of the first bank, slots firstBankCount to 31,
                            // so the second bank's entries move up directly behind the first
                            // bank's.
                            for (i = firstBankCount; i < 32; i++)
                            {
                                // Throw away because new empty subitem is to be inserted into 
                                // old subitem list not already maximum
                                sr.ReadLine();
                                sr.ReadLine();
                                sr.ReadLine();
                                sr.ReadLine();
                                sr.ReadLine();
                                sr.ReadLine();
                                sr.ReadLine();
                                sr.ReadLine();
                                sr.ReadLine();
                            }
                            // Keeps the second bank's used entries, which start at old slot 32.
                            for (i = 32; i < (32 + secondBankCount); i++)
                            {
                                sw.WriteLine(sr.ReadLine());
                                sw.WriteLine(sr.ReadLine());
                                sw.WriteLine(sr.ReadLine());
                                sw.WriteLine(sr.ReadLine());
                                sw.WriteLine(sr.ReadLine());
                                sw.WriteLine(sr.ReadLine());
                                sw.WriteLine(sr.ReadLine());
                                sw.WriteLine(sr.ReadLine());
                                sw.WriteLine(sr.ReadLine());
                            }
                            // Drops the unused rest of the second bank, up to slot 63.
                            for (i = (32 + secondBankCount); i < 64; i++)
                            {
                                sr.ReadLine();
                                sr.ReadLine();
                                sr.ReadLine();
                                sr.ReadLine();
                                sr.ReadLine();
                                sr.ReadLine();
                                sr.ReadLine();
                                sr.ReadLine();
                                sr.ReadLine();
                            }
                            
                            // Pads the list back to 64 entries; with counts 3 and 2, five entries
                            // are kept and 59 empty ones are written, giving 64.
                            for (i = firstBankCount + secondBankCount; i < 64; i++)
                            {
                                sw.WriteLine(newSubitem);
                            }
                        }
                    }
                    sr.Close();
                    sw.Close();
                }
            }

            try
            {
                // Overwrites the original only after the whole rewritten file is complete; the
                // temporary file is deleted on both the success and failure paths.
                File.Copy(tempPath, dbPath, true);
            }
            catch (Exception)
            {
                if(File.Exists(tempPath))
                    File.Delete(tempPath);
                return FILE_COPY_ERROR;
            }
            if (File.Exists(tempPath))
                File.Delete(tempPath);

            // Stamps TOOL_VERSION rather than a fixed string, so this step's stamp follows
            // whatever TOOL_VERSION holds.
            return SetDBversion(TOOL_VERSION, dbPath);
        }
    }
}
