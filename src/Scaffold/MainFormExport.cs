// TEMPORARY SCAFFOLD: lets the rest of the program compile until the real class is written. Delete this file when you write the real one.
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
namespace IoConfigurationUtil
{
    public partial class MainForm
    {
        enum STORAGE_RECORD_TYPE { TYPE_CONFIG_ID_ELEM, TYPE_EIP_DEVICE }
        private static ushort ReverseBytes(ushort v) { throw new NotImplementedException(); }
        private static short ReverseBytes(short v) { throw new NotImplementedException(); }
        private static uint ReverseBytes(uint v) { throw new NotImplementedException(); }
        private static int ReverseBytes(int v) { throw new NotImplementedException(); }
        private void WriteBasket(BinaryWriter writer, Basket basket) { throw new NotImplementedException(); }
        private string GenerateLoadFile(bool Use_Command_Line, Database myDB) { throw new NotImplementedException(); }
        private string GenerateElfFile(bool Use_Command_Line, Database myDB) { throw new NotImplementedException(); }
        private string GenerateSRECfile(bool Use_Command_Line, Database myDB) { throw new NotImplementedException(); }
        private string GenerateBatchFileForElf(string elfFileName) { throw new NotImplementedException(); }
        private string CopyBinaryConfigFile(string path) { throw new NotImplementedException(); }
        private string ConvertLoadFileToBinaryConfig(string path) { throw new NotImplementedException(); }
        private string ConvertElfFileToBinaryConfig(string path) { throw new NotImplementedException(); }
        private bool ImportBinaryConfigFile(string path, DuplicateFightWinner w) { throw new NotImplementedException(); }
    }
}
