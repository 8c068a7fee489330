// Example caller of RSA.SimpleParseASN1: reads a public key file (PEM, or its base64 body alone)
// and prints the modulus and exponent the game's RSA class gives back, in hex.
using System;
using System.IO;
using System.Linq;

static class RsaKey
{
	static void Main(string[] args)
	{
		string key = string.Concat(File.ReadAllLines(args[0]).Where(l => !l.StartsWith("-----")));
		byte[] modulus = null, exponent = null;
		global::RSA.SimpleParseASN1(key, ref modulus, ref exponent);
		Console.WriteLine("modulus  (" + modulus.Length + " bytes): " + BitConverter.ToString(modulus).Replace("-", ""));
		Console.WriteLine("exponent (" + exponent.Length + " bytes): " + BitConverter.ToString(exponent).Replace("-", ""));
	}
}
