using System;
using MachineInfo;
using System.Collections;
using System.Windows.Forms;
using DelegateBinding;

namespace MachineInfo
{
	internal class HardwareProbe
	{
		/// <summary>
		/// Reads machine identifiers, merges the ticked ones into one key and writes it to a
		/// licence file. CollectedCount, BasePath and FileName are static, so every instance shares
		/// them.
		/// </summary>
		public class MachineKeyGenerator {
			public static int CollectedCount = 0;
			public static string BasePath = "";
			public static string FileName = "";

			public string GetHostName() {
				return System.Net.Dns.GetHostName();;
			}

			public string GetIpAddress() {
				System.Net.IPHostEntry IPHost1 = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());;
				// Only the first address of the host entry is used; an empty address list gives an
				// empty string.
				for (IEnumerator iEnum = IPHost1.AddressList.GetEnumerator();iEnum.MoveNext();)
				{
					System.Net.IPAddress IP = (System.Net.IPAddress)(iEnum.Current);;
					return IP.ToString();;
				}
				return "";;
			}

			public string GetFirstManagementValue() {
				try {
					System.Management.ManagementClass mngmntClass = new System.Management.ManagementClass(Messages.GetString(1234));;
					System.Management.ManagementObjectCollection mngmntObjectCollec = mngmntClass.GetInstances();;
					string procid = null;;
					foreach(System.Management.ManagementObject mngmntObject in mngmntObjectCollec) {
						procid = mngmntObject.Properties[Messages.GetString(1268)].Value.ToString();;
						mngmntObject.Dispose();;
						break;
					}
					mngmntObjectCollec.Dispose();;
					mngmntClass.Dispose();;
					return procid;;
				}
				catch {
				return "";;
				}
			}

			public string GetEnabledInstanceValue() {
				try {
					System.Management.ManagementClass mngmntClass = new System.Management.ManagementClass(Messages.GetString(1294));;
					System.Management.ManagementObjectCollection mngmntObjectCollec = mngmntClass.GetInstances();;
					string drivid = null;;
					foreach(System.Management.ManagementObject mngmntObject in mngmntObjectCollec) {
						// Takes the first instance whose flag property is true; if that property
						// is null the cast throws and the catch returns an empty string.
						if((bool)mngmntObject[Messages.GetString(1364)]){
							drivid = mngmntObject[Messages.GetString(1386)].ToString();;
							mngmntObject.Dispose();;
							break;
						}
						mngmntObject.Dispose();;
						
					}
					mngmntObjectCollec.Dispose();;
					mngmntClass.Dispose();;
					return drivid;;
				}
				catch {
				return "";;
				}
			}

			/// <summary>
			/// The list is cleared first; on a failure it keeps whatever was added before the
			/// error.
			/// </summary>
			public void FillComboBox(ComboBox objectCombo) {
				try {
					objectCombo.Items.Clear();;
					System.Management.ManagementClass mngmntClass = new System.Management.ManagementClass(Messages.GetString(1410));;
					System.Management.ManagementObjectCollection mngmntObjectCollec = mngmntClass.GetInstances();;
					foreach(System.Management.ManagementObject mngmntObject in mngmntObjectCollec)
					{
						objectCombo.Items.Add(mngmntObject[Messages.GetString(1448)].ToString());;
						mngmntObject.Dispose();;
					}
					mngmntClass.Dispose();;
				}
				catch {}
			}

			public string GetSerialForDrive(string drive) {
				try {
					string diserialno = null;;
					// Only the first character of the drive text is kept, plus a fixed suffix, and
					// it is matched against the property FillComboBox lists. An empty drive text
					// throws and gives an empty result.
					string caption=drive.Substring(0,1) + Messages.GetString(1468);;
					System.Management.ManagementClass mngmntClass = new System.Management.ManagementClass(Messages.GetString(1410));;
					System.Management.ManagementObjectCollection mngmntObjectCollec = mngmntClass.GetInstances();;
					foreach (System.Management.ManagementObject mngmntObject in mngmntObjectCollec)
					{
					  if(mngmntObject[Messages.GetString(1448)].ToString() == caption)
					  {
						diserialno = mngmntObject[Messages.GetString(1474)].ToString();;
						mngmntObject.Dispose();;
						break;
					  }
					  mngmntObject.Dispose();;
					}
					mngmntClass.Dispose();;
					return diserialno;;
				}
				catch {
				return "";;
				}
			}

			/// <summary>
			/// XORs every byte of a with the single byte of b at recCount, then decodes the result
			/// as UTF-8. Example: a = "AB" (0x41, 0x42) and b byte 0x03 give 0x42, 0x41, which is
			/// "BA".
			/// </summary>
			public string XorEncrypt(string a, string b, int recCount) {
				byte[] abytes = System.Text.Encoding.Default.GetBytes(a);;
				byte[] bbytes = System.Text.Encoding.Default.GetBytes(b);;
				int i,k;;
				int x;;
				if (abytes.Length > bbytes.Length) x = abytes.Length;
				else x = bbytes.Length;;
				// The array is sized to the longer input, so when a is shorter the result ends in
				// '\0' characters.
				char[] chars = new char[x];;
				for(i=0; i< abytes.Length; i++)
				{
					abytes[i] = (byte)(abytes[i] ^ bbytes[recCount]);;
				}
				System.Text.Decoder d = System.Text.Encoding.UTF8.GetDecoder();;
				d.GetChars(abytes,0,abytes.Length,chars,0);;
				d.Reset();;
				string str = "";;
				for(k=0;k<chars.Length;k++)
				{
					str += chars[k].ToString();;
				}
				recCount = recCount + 1;;
				if(recCount < bbytes.Length-1) XorEncrypt(str,b,recCount);;
				return str;;
		 
			}

			/// <summary>
			/// Values are gathered in the order the controls sit in boxHW, chosen by Tag 0 to 3.
			/// The first value is XORed with each later one, so reordering the controls changes the
			/// key.
			/// </summary>
			public string ComputeKey(GroupBox boxHW, ComboBox comboBox_Drive) {
				CollectedCount=0;;
				string hdwid = null;;
				ArrayList malist = new ArrayList();;
				foreach(Control c in boxHW.Controls)
				{
					if(c is CheckBox)
					{
						if(((CheckBox)c).Checked)
						{
							switch(System.Convert.ToInt32(((CheckBox)c).Tag))
							{
								
								case 0:
									hdwid = GetIpAddress();;
									if(hdwid.Trim()=="") System.Windows.Forms.MessageBox.Show(Messages.GetString(1514));;
									break;
								case 1:
									hdwid = GetFirstManagementValue();;
									if(hdwid.Trim()=="") System.Windows.Forms.MessageBox.Show(Messages.GetString(1538));;
									break;
								case 2:
									hdwid = GetEnabledInstanceValue();;
									if(hdwid.Trim()=="") System.Windows.Forms.MessageBox.Show(Messages.GetString(1564));;
									break;
								case 3://Disk Serial No.
									hdwid = GetSerialForDrive(comboBox_Drive.Text);;
									if(hdwid.Trim()=="") System.Windows.Forms.MessageBox.Show(Messages.GetString(1590) + comboBox_Drive.Text + Messages.GetString(1602));;
									break;
							}
							if(hdwid.Trim() != "")
							{
								CollectedCount++;;
								malist.Add(hdwid);;
								hdwid=null;;
							}
						}
					}
				}
				if(malist.Count == 0)
				{
					System.Windows.Forms.MessageBox.Show(Messages.GetString(1616));;
					return "";;
				}
				int j;;
				hdwid = malist[0].ToString();;
				for(j=1;j<malist.Count;j++)
				{
					hdwid = XorEncrypt(hdwid,malist[j].ToString(),0);;
				}
				System.Security.Cryptography.MD5CryptoServiceProvider hash_Md5_1 = new System.Security.Cryptography.MD5CryptoServiceProvider();;
				// The fixed suffix is part of every key, and changing it changes all keys.
				byte[] zbytes = System.Text.Encoding.UTF8.GetBytes(hdwid + Messages.GetString(1638));;
				byte[] hbytes1 = hash_Md5_1.ComputeHash(zbytes);;
				hash_Md5_1.Clear();;
				char[] chars1 = new char[hbytes1.Length];;
				// The 16 hash bytes are decoded as UTF-8, not hex. Invalid sequences become
				// replacement characters, and unused slots stay '\0' in the returned string.
				System.Text.Decoder d1 = System.Text.Encoding.UTF8.GetDecoder();;
				d1.GetChars(hbytes1,0,hbytes1.Length,chars1,0);;
				hdwid = "";;
				for(j=0;j<chars1.Length;j++)
				{
					hdwid += chars1[j].ToString();;
				}
				return hdwid;;
			}

			/// <summary>
			/// The file must already exist. Exactly 100 zero-padded bytes are appended, and a
			/// serial longer than 100 UTF-8 bytes throws and shows the failure message.
			/// </summary>
			public void AppendToFile(string filePath, string serial) {
				byte[] bytes = new byte[100];;
				char[] chars = new char[100];;
				try {
					serial = serial.Trim();;
					System.IO.FileStream fs = new System.IO.FileStream(filePath, System.IO.FileMode.Open);;
					chars = serial.ToCharArray();;
					fs.Seek(0, System.IO.SeekOrigin.End);;
					System.Text.Encoder d = System.Text.Encoding.UTF8.GetEncoder();;
					d.GetBytes(chars, 0, chars.Length,bytes,0,true);;
					fs.Write(bytes,0,bytes.Length);;
					fs.Close();;
				}
				catch 
				{
					System.Windows.Forms.MessageBox.Show(Messages.GetString(1648));;
					return;
				}
			}

			public void WriteKeyFile(string serial) {
				string serialkey = BasePath.Substring(0,BasePath.LastIndexOf(Messages.GetString(1672)));;
				serialkey = serialkey + Messages.GetString(1672) + FileName + Messages.GetString(1678);;
				System.IO.FileStream fs;;
				byte[] bytes = new byte[100];;
				char[] chars = new char[100];;
				try 
				{
					// CreateNew fails when the file exists, and Truncate then reopens it empty so
					// the old contents are discarded.
					fs = new System.IO.FileStream(serialkey, System.IO.FileMode.CreateNew);;
				}
				catch 
				{
				fs = new System.IO.FileStream(serialkey, System.IO.FileMode.Truncate);;
				}

				try 
				{
				serial = Messages.GetString(1690) + serial.Trim();;
				chars = serial.ToCharArray();;
				fs.Seek(0, System.IO.SeekOrigin.Begin);;
				System.Text.Encoder d = System.Text.Encoding.UTF8.GetEncoder();;
				d.GetBytes(chars, 0, chars.Length,bytes,0,true);;
				fs.Write(bytes,0,bytes.Length);;
				fs.Close();;
				}
				catch 
				{
					System.Windows.Forms.MessageBox.Show(Messages.GetString(1700));;
				return;
				}

				return;
			}
		}
	}
}
