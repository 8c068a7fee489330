/*
 * Extracts RSA modulus and exponent from a base64 X.509 SubjectPublicKeyInfo key by driving
 * Mono.Security.ASN1 through reflection.
 */
using UnityEngine;
using System;
using System.Reflection;

class RSA
{
    public RSA()
    {
    }
    
    public static void SimpleParseASN1 (string publicKey, ref byte[] modulus, ref byte[] exponent)
    {
        byte[] pubkeyBinary  = Convert.FromBase64String(publicKey);
        // Resolved by reflection, so a runtime lacking this type yields null.
        Type tbyte = Type.GetType("Mono.Security.ASN1");
        
        ConstructorInfo tbyteConstructor = tbyte.GetConstructor(new Type[] { typeof(byte[]) });
        
        PropertyInfo valueProperty = tbyte.GetProperty("Value");
        PropertyInfo itemPoperty = tbyte.GetProperty("Item");
        object obj1 = tbyteConstructor.Invoke(new object[] { pubkeyBinary });
        // Element 1 of the outer sequence is the BIT STRING.
        object obj2 = itemPoperty.GetValue(obj1, new object[] { 1 });

        var valueBinary = (byte[])valueProperty.GetValue(obj2, null);
        
        // Drops the BIT STRING's leading unused-bits byte before reparsing the inner sequence.
        byte[] exponent2 = new byte[valueBinary.Length - 1];
        Array.Copy(valueBinary, 1, exponent2, 0, valueBinary.Length - 1);
        obj1 = tbyteConstructor.Invoke(new object[] { exponent2 });
        

        var obj3 = itemPoperty.GetValue(obj1, new object[] { 0 });
        var obj4 = itemPoperty.GetValue(obj1, new object[] { 1 });
        
        
        // Inner elements 0 and 1 are modulus and exponent.
        modulus = (byte[])valueProperty.GetValue(obj3, null);
        exponent = (byte[])valueProperty.GetValue(obj4, null);

    }
}
