/*
 * Static conversions that do not throw on bad input: most methods wrap a Convert call in a
 * catch-all and return a fixed fallback (0, false, an empty string, '_' or DateTime.MinValue)
 * instead. Callers rely on this to turn typed counts and XML attribute values into numbers without
 * checks of their own.
 */
using System;


 public sealed class ValueConverter
 {

#region "To Int32"

 public static int ToInt32(object value)
 {
  return ValueConverter.ToInt32WithBase(value, 10);
 }

 /// <summary>
 /// A null value makes ToString throw, which is also caught, so null gives 0. Example: "12" in base
 /// 10 gives 12, "ff" in base 16 gives 255, and "1x" or "99999999999" give 0.
 /// </summary>
 public static int ToInt32WithBase(object value, int fromBase)
 {
  int result = 0;
  try
  {
   result = Convert.ToInt32(value.ToString(), fromBase);
  }
  catch (Exception)
  {
   result = 0;
  }
  return result;
 }
#endregion

#region "To UInt32"

 public static uint ToUInt32(object value)
 {
  return ValueConverter.ToUInt32WithBase(value, 10);
 }

 public static uint ToUInt32WithBase(object value, int fromBase)
 {
  uint result = 0U;
  try
  {
   result = Convert.ToUInt32(value.ToString(), fromBase);
  }
  catch (Exception)
  {
   result = 0U;
  }
  return result;
 }
#endregion

#region "To Int16"

 public static short ToInt16(object value)
 {
  short result = 0;
  try
  {
   // Unlike the Int32 and UInt32 versions, this passes the object itself, so numeric values
   // convert directly without going through ToString.
   result = Convert.ToInt16(value);
  }
  catch (Exception)
  {
   result = 0;
  }
  return result;
 }
#endregion

#region "To UInt16"

 public static ushort ToUInt16(object value)
 {
  ushort result = 0;
  try
  {
   result = Convert.ToUInt16(value);
  }
  catch (Exception)
  {
   result = 0;
  }
  return result;
 }
#endregion

#region "To Boolean"

 public static bool ToBoolean(object value)
 {
  bool result = false;
  try
  {
   // A char is true only when it is '1'. Other values go to Convert.ToBoolean, so the string "1"
   // fails and gives false, while "true" in any case gives true. Null fails at GetType and gives
   // false.
   if (value.GetType() == typeof(char))
   {
    result = (char)value == '1';
   }
   else
   {
    result = Convert.ToBoolean(value);
   }
  }
  catch (Exception)
  {
   result = false;
  }
  return result;
 }
#endregion

#region "To Single"

 public static float ToSingle(object value)
 {
  float result = 0F;
  try
  {
   result = Convert.ToSingle(value);
  }
  catch (Exception)
  {
   result = 0F;
  }
  return result;
 }
#endregion

#region "To String"
 public static string ToText(object value)
 {
  string result = string.Empty;
  try
  {
   // Convert.ToString returns an empty string for null.
   result = Convert.ToString(value);
  }
  catch (Exception)
  {
   result = string.Empty;
  }
  return result;
 }

 public static char ToChar(object value)
 {
  char result = '_';
  try
  {
   string text = ValueConverter.ToText(value);
   if (ValueConverter.IsEmpty(text))
   {
    // This throw only jumps to the catch, so empty text also yields '_'.
    throw new FormatException(ResourceStrings.GetString(-1364392854));
   }
   result = text[0];
  }
  catch (Exception)
  {
   result = '_';
  }
  return result;
 }
#endregion

#region "To DateTime / Methods"
 public static DateTime ToDateTime(object value)
 {
  DateTime result = DateTime.MinValue;
  try
  {
   result = Convert.ToDateTime(value);
  }
  catch (Exception)
  {
   result = DateTime.MinValue;
  }
  return result;
 }

 /// <summary>
 /// An unparsable value is formatted as DateTime.MinValue rather than rejected.
 /// </summary>
 public static string FormatDate(object value)
 {
  return ValueConverter.ToDateTime(value).ToString(ResourceStrings.GetString(-1364392908));
 }
#endregion

#region "To Double"

 public static double ToDouble(object value)
 {
  double result = 0D;
  try
  {
   result = Convert.ToDouble(value);
  }
  catch (Exception)
  {
   result = 0D;
  }
  return result;
 }
#endregion


 public static bool IsEmpty(string value)
 {
  // Whitespace-only text does not count as empty here.
  return value == string.Empty || value == null;

 }

}
