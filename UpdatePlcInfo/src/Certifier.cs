using System;

namespace UpdatePlcInfo
{
	/// <summary>
	/// Stands in for the drivers' attestation: Encode turns a driver's attestation key into the form the
	/// catalogue keeps. Its algorithm is not in the repository, so no key is made here: a driver without
	/// a key is catalogued without one, and a driver that brings a key cannot be certified.
	/// </summary>
	public static class Certifier
	{
		/// <exception cref="CertifiedException">the key cannot be attested here</exception>
		public static string Encode(string attestationKey)
		{
			if (attestationKey.Length == 0)
			{
				return attestationKey;
			}

			throw new CertifiedException("The driver's attestation key cannot be certified.");
		}
	}

	/// <summary>
	/// A driver failed certification; the run ends with ExitStatusCode.CERTIFIED_ERROR.
	/// </summary>
	public class CertifiedException : Exception
	{
		public CertifiedException(string message) : base(message)
		{
		}
	}
}
