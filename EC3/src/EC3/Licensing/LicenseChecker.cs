/*
 * Checks out a license for a module through one cached session that wraps GraitecInfo, always
 * passing the product code set in the static constructor. While the session is created and used,
 * an AssemblyResolve handler is attached so that a few named assemblies can be loaded from the
 * folder of the executing assembly. RunLicenseTool starts an external program, waits for it to
 * exit, then drops the session so the next checkout builds a new one.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Graitec.Protection.Managed;

namespace EC3.Licensing
{
	internal static class LicenseChecker
	{
		/// <summary>
		/// Holds one GraitecInfo set up with the application name, the language as an int, and the
		/// executing assembly's directory as its demo path.
		/// </summary>
		private class LicenseSession
		{
			private GraitecInfo info;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public LicenseSession(string application, LanguageCode language)
			{
				info = new GraitecInfo(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(202), application);
				info.SetSpecificInfo(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(232), (int)language);
				info.SetDemoASRPath(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool CheckOut(string module, int productCode, bool option = false)
			{
				bool result = false;
				result = info.CheckOut(module, productCode, option);
				return result;
			}
		}

		/// <summary>
		/// Reused by CreateSession until RunLicenseTool clears it. While it exists, the application
		/// and language passed to later CheckOut calls are ignored.
		/// </summary>
		private static LicenseSession session;

		/// <summary>
		/// Set only in the static constructor, so every checkout sends the same code.
		/// </summary>
		private static readonly int ProductCode;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool CheckOut(string application, string module, bool option = false, string language = "en")
		{
			bool result = false;
			try
			{
				// The handler stays attached only while the session is created and the checkout
				// runs. The finally block removes it even if either step throws, and the exception
				// still reaches the caller.
				AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(ResolveAssembly);
				CreateSession(application, language);
				result = session.CheckOut(module, ProductCode, option);
			}
			finally
			{
				AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler(ResolveAssembly);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RunLicenseTool()
		{
			string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFilesX86), OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(0), OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(18));
			// Blocks until the external program exits. Clearing the session afterwards makes the
			// next CheckOut create a fresh GraitecInfo.
			Process.Start(path).WaitForExit();
			session = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Assembly ResolveAssembly(object sender, ResolveEventArgs args)
		{
			if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(0))
			{
				return null;
			}
			string name = args.Name.Split(new char[1] { ',' }).FirstOrDefault();
			string directory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			if (name == null)
			{
				return null;
			}
			// Only three names are accepted, and all of them load the same file below. Any other
			// name returns null, so normal resolution continues.
			if (name != OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(58)
				&& name != OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(86)
				&& name != OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(118))
			{
				return null;
			}
			string path = Path.Combine(directory, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(152));
			// A missing file also returns null instead of throwing.
			if (!File.Exists(path))
			{
				return null;
			}
			return Assembly.LoadFrom(path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void CreateSession(string application, string language = "en")
		{
			if (session != null)
			{
				return;
			}
			// English is the default. A null or unrecognised string keeps EN, and only two exact
			// strings select FR or DE.
			LanguageCode languageCode = LanguageCode.EN;
			if (language != null)
			{
				if (language == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(186))
				{
					languageCode = LanguageCode.FR;
				}
				else if (language == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(194))
				{
					languageCode = LanguageCode.DE;
				}
			}
			session = new LicenseSession(application, languageCode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static LicenseChecker()
		{
			PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
			ProductCode = 7000;
		}
	}
}
