using System;
using System.IO;
using System.Linq;
using Xunit;

// RSA.SimpleParseASN1 (a library call no game file makes) on a key made for the test with openssl
// (rsa-key.pem: `openssl genrsa 1024`, then `openssl rsa -pubout`, a SubjectPublicKeyInfo).
public class RsaTests
{
	// `openssl rsa -pubin -in rsa-key.pem -modulus -noout`; the DER integer holds it after a 0x00
	// byte, as its top bit is set and the integer is positive.
	const string Modulus = "AD61D26EC1B0234448C5CFC9033567711088F850C62F60C58EA04C05799503081C59B231282CFFEF50B9E04091604F35008D60DD745A162097F6FA87FE45D7B239478412300AA7ED42F7DE726DD096CB089B45864E0E65EF8083FE3E1CA67505F7D91EA52A1D734E5FABF3C6B823B52C6C7782EE9F66E78B61701CB26E3CB147";

	[Fact]
	public void GivesTheKeysModulusAndExponent()
	{
		string pem = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "rsa-key.pem"));
		string key = string.Concat(pem.Split('\n').Where(l => !l.StartsWith("-----")));
		byte[] modulus = null, exponent = null;
		global::RSA.SimpleParseASN1(key, ref modulus, ref exponent);
		Assert.Equal("00" + Modulus, BitConverter.ToString(modulus).Replace("-", ""));
		Assert.Equal("010001", BitConverter.ToString(exponent).Replace("-", ""));
	}
}
