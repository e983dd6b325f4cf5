/*
 * Defines an Excel worksheet function that posts a license key to an online activation service,
 * reads the JSON reply into a License object and reports the outcome in message boxes. The key
 * counts as accepted only when the reply has license "valid" and success "true". On acceptance,
 * the function stores the lowercased key in the current user's registry and overwrites one date in
 * the add-in's program data file. Any failure to reach the service or parse its reply falls into
 * the outer catch and is treated as not valid. The function returns "Key Accepted" or "Key not
 * Accepted" as its cell result.
 */
using System;
using ExcelDna;
using ExcelDna.Integration;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using System.Net;
using System.Text;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Threading;
using Microsoft.Win32;

namespace CalriBex
{
	public static partial class WBFunctions
	{
		// ============================================================
		//
		// eppsREGISTERKEY
		//
		// ============================================================

		[ExcelFunction(Description = "eppsREGISTERKEY - NOTE: will not enable subscription license keys, must use ribbon activation", Category = "QuanoRex")]

		public static object eppsREGISTERKEY(
		[ExcelArgument(Name = "license_key_value"
						, Description = "the license key purchased from license-service.example")]
			string keyvalue)
		{
			string registrationCode;

			// Stays false unless the reply passes the valid-and-success check, so any exception or
			// other reply leads to the rejection path at the end.
			bool isValid = false;
			WebRequest request;
			string postData;
			byte[] reqData;
			Stream reqStream;
			WebResponse response;
			StreamReader sr;
			string returnedData;
			DataContractJsonSerializer js;
			MemoryStream ms;
			License oLicenseData;


			try
			{
				request = WebRequest.Create("https://license-service.example/edd-sl");
				request.Method = "POST";
				// The key is lowercased here and wherever it is shown or stored, so keys that
				// differ only in case are sent and saved identically.
				postData = "edd_action=activate_license&item_name=Excel+QuanoRex+Premium+Suite&license=" + (string)keyvalue.ToLower();
				reqData = System.Text.Encoding.UTF8.GetBytes(postData);
				request.ContentType = "application/x-www-form-urlencoded";
				request.ContentLength = reqData.Length;
				reqStream = request.GetRequestStream();
				reqStream.Write(reqData, 0, reqData.Length);
				reqStream.Close();
				response = request.GetResponse();
				reqStream = response.GetResponseStream();
				sr = new StreamReader(reqStream);
				returnedData = (string)sr.ReadToEnd();
				js = new DataContractJsonSerializer(typeof(License));
				// The reply text is encoded as ASCII before parsing, so any non-ASCII characters
				// in it become question marks.
				ms = new MemoryStream(Encoding.ASCII.GetBytes(returnedData));
				oLicenseData = (License)js.ReadObject(ms);
				MessageBox.Show(oLicenseData.license);
				MessageBox.Show(oLicenseData.success);
				ms.Close();
				// The checks run in order, so an "invalid" license is reported even if success is
				// "true". A reply that matches no branch shows nothing more here and leaves
				// isValid false.
				if ((string)oLicenseData.license == "invalid")
				{
					MessageBox.Show((string)(keyvalue.ToLower() + " is not a recognized license key."), "Activation error");
				}
				else if ((string)oLicenseData.success == "false")
				{
					MessageBox.Show((string)(keyvalue.ToLower() + " could not be activated.\n\n" + "Error \t: " + oLicenseData.error + "\nLimit \t: " + oLicenseData.license_limit + "\nExpires \t: " + oLicenseData.expires + "\nRemaining\t: " + oLicenseData.activations_left), "Activation failed");
				}
				else if ((string)oLicenseData.license == "valid" & (string)oLicenseData.success == "true")
				{
					// Set before the registry write, so a failure to save the key, caught by the
					// empty catch below, does not undo acceptance.
					isValid = true;

					//save to registry
					try
					{
						registrationCode = "SOFTWARE\\QuanoRex\\License";
						RegistryKey RegKey = Registry.CurrentUser.OpenSubKey(registrationCode, true);
						RegKey.SetValue("EPPS Key", keyvalue.ToLower());
						RegKey.Close();
					}
					catch
					{

					};
				};

			}
			catch
			{
				// The title keeps only the part of the OS version string after its first 20
				// characters, none where it is shorter.
				MessageBox.Show(keyvalue.ToLower() + ": Unable to contact the key validation service. A connection to the internet is required to activate Excel QuanoRex." ,"Excel QuanoRex License Error v" + MyAddin.PUVersion + MyAddin.bitness + (System.Environment.OSVersion.ToString()).Substring(Math.Min(20, System.Environment.OSVersion.ToString().Length)));
			};

				

		if (isValid){
			string programdatafilepath = MyAddin.programdatafilepath();
			// The whole date array is read, index 2 is replaced with a fixed date, and the array
			// is written back, so the file must hold at least three dates.
			DateTime[] lines = MyAddin.ReadFileContents(programdatafilepath);
			lines[2] = new DateTime(1935, 8, 8);
			MyAddin.WriteFileContents(lines, programdatafilepath);
				
			MessageBox.Show("The license key you have provided is valid. You may need to restart Excel for the setting to take effect. \n\nThank you for using QuanoRex for Excel.","QuanoRex License Recorded");

			return "Key Accepted";
		}
		else {
			// Waits ten seconds on the calling thread before the rejection message, for every
			// outcome that was not accepted, including a service error.
			Thread.Sleep(10000);
			MessageBox.Show("The license key you have provided is not valid.","QuanoRex License Error v" + MyAddin.PUVersion + MyAddin.bitness + (System.Environment.OSVersion.ToString()).Substring(Math.Min(20, System.Environment.OSVersion.ToString().Length)));
			return "Key not Accepted";
		};
	}
	}
}
