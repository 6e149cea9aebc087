using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MachineInfo;
using Xunit;

namespace FormalityEncryet.Tests
{
    public class KeyRulesTests
    {
        private readonly HardwareProbe.MachineKeyGenerator generator = new HardwareProbe.MachineKeyGenerator();

        [Fact]
        public void XorEncrypt_XorsEveryByteWithTheChosenByteAndPadsToTheLongerInput()
        {
            Assert.Equal("BA", generator.XorEncrypt("AB", "\u0003", 0));
            Assert.Equal("B\0\0", generator.XorEncrypt("A", "\u0003\u0003\u0003", 0));
        }

        private static CheckBox TickedBox()
        {
            return new CheckBox { Tag = 0, Checked = true };
        }

        [Fact]
        public void ComputeKey_FoldsTheTickedIpAddressesIntoOneSixteenCharacterKey()
        {
            GroupBox box = new GroupBox();
            ComboBox drives = new ComboBox();
            box.Controls.Add(TickedBox());
            box.Controls.Add(new CheckBox { Tag = 1, Checked = false });

            string key = generator.ComputeKey(box, drives);
            Assert.Equal(16, key.Length);
            Assert.Equal(key, generator.ComputeKey(box, drives));
            Assert.Equal(1, HardwareProbe.MachineKeyGenerator.CollectedCount);

            box.Controls.Add(TickedBox());
            Assert.NotEqual(key, generator.ComputeKey(box, drives));
            Assert.Equal(2, HardwareProbe.MachineKeyGenerator.CollectedCount);
        }

        [Fact]
        public void AppendToFile_KeepsTheOldBytesAndAppendsTheSerialPaddedToOneHundredBytes()
        {
            string path = Path.GetTempFileName();
            try
            {
                byte[] old = { 1, 2, 3 };
                File.WriteAllBytes(path, old);
                generator.AppendToFile(path, "  KEY\u00e9  ");

                byte[] serial = Encoding.UTF8.GetBytes("KEY\u00e9");
                byte[] expected = old.Concat(serial).Concat(new byte[100 - serial.Length]).ToArray();
                Assert.Equal(expected, File.ReadAllBytes(path));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
