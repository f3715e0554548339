/*
 * Maps integer codes to strings stored in an embedded resource stream, and caches each result so a
 * code is read from the stream at most once. On the first miss, the stream is opened and its
 * header sets either one shared key or a per-entry key length. Each code then selects an offset,
 * and the bytes there are XORed with a keystream and, when the assembly has a public key token,
 * with bytes of that token. Lookups take a lock until 192 codes are cached; after that the reader
 * is closed and the cache is read without locking.
 */
using System.Collections.Generic;
using System.Reflection;

using System.IO;
using System.Text;
using System.Threading;
using System.Runtime.CompilerServices;


 internal static class ResourceStrings
 {
  private static readonly Dictionary<int, string> cache = new Dictionary<int, string>(192);
  private static BinaryReader reader;
  private static byte[] sharedKey;
  private static short keyLength;
  private static bool debugMode;
  private static byte[] tokenKey;
  private static bool complete;
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string GetString(int code)
  {
   string result;
   // Once complete is set, the reader is gone, so a code that is not already cached yields null.
   if (complete)
   {
    cache.TryGetValue(code, out result);
    return result;
   }
   object lockObject;
   Monitor.Enter(lockObject = cache);
   try
   {
    string text;
    if (cache.TryGetValue(code, out text))
    {
     return text;
    }
    if (reader == null)
    {
     Assembly executingAssembly = Assembly.GetExecutingAssembly();
     debugMode = false;
     reader = new BinaryReader(executingAssembly.GetManifestResourceStream("\u2004\u200B\u2006\u2003\u2007\u2009\u200B\u2008\u2000\u2003\u2004\u2004\u2006\u2009"));
     short header = (short)(reader.ReadInt16() ^ -23817);
     if (header == 0)
     {
      keyLength = (short)(reader.ReadInt16() ^ 23879);
     }
     else
     {
      sharedKey = reader.ReadBytes((int)header);
     }
     AssemblyName name = executingAssembly.GetName();
     tokenKey = name.GetPublicKeyToken();
     if (tokenKey != null && tokenKey.Length == 0)
     {
      tokenKey = null;
     }
    }
    // The code becomes a byte offset in the stream. Every later read for this entry (key, length,
    // data) starts from this position.
    int position = code ^ -1364351417;
    reader.BaseStream.Position = (long)position;
    byte[] key;
    if (sharedKey != null)
    {
     key = sharedKey;
    }
    else
    {
     short length;
     if (keyLength == -1)
     {
      length = (short)(reader.ReadInt16() ^ 5361 ^ position);
     }
     else
     {
      length = keyLength;
     }
     if (length == 0)
     {
      key = null;
     }
     else
     {
      key = reader.ReadBytes((int)length);
     }
    }
    int dataLength = reader.ReadInt32() ^ position ^ -643167650;
    // The top bit of the stored length marks one byte per character. It is cleared before the
    // length is used to read the data.
    bool isAnsi = (dataLength & int.MinValue) != 0;
    if (isAnsi)
    {
     dataLength &= int.MaxValue;
    }
    byte[] data = KeystreamCipher.XorWithKeystream(key, reader.ReadBytes(dataLength));
    if ((tokenKey != null) != debugMode)
    {
     for (int i = 0; i < dataLength; i++)
     {
      byte b = tokenKey[i & 7];
      b = (byte)(b << 3 | b >> 5);
      data[i] ^= b;
     }
    }
    if (isAnsi && !debugMode)
    {
     char[] chars = new char[dataLength];
     for (int j = 0; j < dataLength; j++)
     {
      chars[j] = (char)data[j];
     }
     text = new string(chars);
    }
    else
    {
     text = Encoding.Unicode.GetString(data, 0, data.Length);
    }
    if (debugMode)
    {
     text = (code + dataLength ^ 936568).ToString("X");
    }
    text = string.Intern(text);
    cache.Add(code, text);
    // Reaching 192 entries is taken to mean every string has been read, so the stream and the keys
    // are released.
    if (cache.Count == 192)
    {
     reader.Close();
     reader = null;
     tokenKey = null;
     sharedKey = null;
     complete = true;
    }
    result = text;
   }
   finally
   {
    Monitor.Exit(lockObject);
   }
   return result;
  }
 }
