// Calls each part of UniGLTF.Utils with its own input and prints what came back from the game.
using System;
using System.Linq;
using Il2Cpp;
using Il2CppInterop.Runtime;
using Il2CppUniGLTF.Utils;
using UnityEngine;

// Prints each component as the float formatting gives it, with no rounding.
static string Show(Vector3 v) => $"({v.x}, {v.y}, {v.z})";
// Rounds each component to at most three decimals, so 0.7071068 prints as 0.707.
static string ShowRotation(Quaternion q) => $"({q.x:0.###}, {q.y:0.###}, {q.z:0.###}, {q.w:0.###})";

var values = CachedEnum.GetValues<Weather>();
// The returned array is read by index up to its Length, and Enumerable.Range supplies the indices
// 0 to Length - 1.
Console.WriteLine("GetValues<Weather>: " + string.Join(", ", Enumerable.Range(0, values.Length).Select(i => values[i])));
var cached = CachedEnumType<Weather>.Values;
Console.WriteLine("CachedEnumType<Weather>.Values: " + string.Join(", ", Enumerable.Range(0, cached.Length).Select(i => cached[i])));

// The exact map is keyed with the declared spelling and the ignore-case map with mixed case. Both
// should give Rainy.
Console.WriteLine($"Map[\"Rainy\"] = {CachedEnumType<Weather>.Map["Rainy"]}, IgnoreCaseMap[\"rAINY\"] = {CachedEnumType<Weather>.IgnoreCaseMap["rAINY"]}");
Console.WriteLine($"CreateStringEnumMap(true)[\"sunny\"] = {CachedEnumType<Weather>.CreateStringEnumMap(true)["sunny"]}");

// "cloudy" differs from the declared "Cloudy" only in case, so with ignoreCase false the lookup
// fails inside the game and comes back as an Il2CppException. Catching it lets the rest of the run
// go on.
try
{
    CachedEnum.Parse<Weather>("cloudy", false);
}
catch (Il2CppException e)
{
    Console.WriteLine("Parse<Weather>(\"cloudy\", false) raised: " + e.Message);
}
Console.WriteLine($"Parse<Weather>(\"cloudy\", true) = {CachedEnum.Parse<Weather>("cloudy", true)}");
// "Snowy" is not a Weather name, so the passed default, Sunny, comes back instead of an exception.
Console.WriteLine($"ParseOrDefault<Weather>(\"Snowy\", false, Sunny) = {CachedEnum.ParseOrDefault("Snowy", false, Weather.Sunny)}");

// Writing the static backing field replaces the map that the game itself reads for exact lookups.
// From here on, ignoreCase false matches names in any case, so the next Parse of "cloudy" gives
// Cloudy instead of failing. The change lasts for the rest of the run.
CachedEnumType<Weather>._Map_k__BackingField = CachedEnumType<Weather>.IgnoreCaseMap;
Console.WriteLine($"After writing _Map_k__BackingField, Parse<Weather>(\"cloudy\", false) = {CachedEnum.Parse<Weather>("cloudy", false)}");

var data = UnitySourceGeneratedAssemblyMonoScriptTypes_v1.Get();
Console.WriteLine($"MonoScriptData: FilePathsData {data.FilePathsData.Length} bytes, TypesData {data.TypesData.Length} bytes, TotalFiles {data.TotalFiles}, TotalTypes {data.TotalTypes}, IsEditorOnly {data.IsEditorOnly}");
// The value set here is read back on the next line, which shows whether the property writes
// through to the game's data.
data.TotalFiles = 9;
// Creating the class allocates an object in the game, and its Pointer is printed in hex.
var made = new UnitySourceGeneratedAssemblyMonoScriptTypes_v1();
Console.WriteLine($"TotalFiles set to 9 reads back {data.TotalFiles}; new MonoScriptData().TotalTypes = {new UnitySourceGeneratedAssemblyMonoScriptTypes_v1.MonoScriptData().TotalTypes}; new UnitySourceGeneratedAssemblyMonoScriptTypes_v1() at 0x{made.Pointer:x}");

unsafe
{
    // The first blob is read and thrown away, so all this line shows is that the whole struct can
    // be read.
    _ = _PrivateImplementationDetails_._3677962324EFE0A3458B55082FA7F506C6254C98A2C3A6CD83D13E9F978F36DC;
    var types = _PrivateImplementationDetails_._40CB8258F166ED66AE82F951A228B745D049F3872FCD1686C1B610842FAC8109;
    // Taking the local struct's address lets its bytes be indexed one at a time.
    byte* typeBytes = (byte*)&types;
    bool same = true;
    // The loop runs to TypesData.Length, so it stays inside the struct only while that array is no
    // longer than the second struct's size.
    for (int i = 0; i < data.TypesData.Length; i++)
        same &= data.TypesData[i] == typeBytes[i];
    Console.WriteLine($"Compiler blobs read whole: {sizeof(_PrivateImplementationDetails_.ValueTypeNPrivateSealed0)} and {sizeof(_PrivateImplementationDetails_.ValueTypeNPrivateSealed1)} bytes; the second matches TypesData: {same}");
}

// 0.7071068 is about √2/2, the sine and cosine of 45 degrees. So (0, √2/2, 0, √2/2) is a turn of
// 90 degrees about y.
var turn = new Quaternion(0, 0.7071068f, 0, 0.7071068f);
var moved = new EuclideanTransform(turn, new Vector3(1, 2, 3));
Console.WriteLine($"EuclideanTransform(r, t): {ShowRotation(moved.Rotation)} {Show(moved.Translation)}");
// Given a rotation alone, the translation is expected to be zero. Given a translation alone, the
// rotation is expected to be the identity (0, 0, 0, 1).
var turned = new EuclideanTransform(turn);
var shifted = new EuclideanTransform(new Vector3(4, 5, 6));
Console.WriteLine($"EuclideanTransform(r): {ShowRotation(turned.Rotation)} {Show(turned.Translation)}; (t): {ShowRotation(shifted.Rotation)} {Show(shifted.Translation)}");
// The first column (m00, m10, m20) = (0, 0, -1) is where x goes, which is x turned 90 degrees
// about y. The fourth column (m03, m13, m23) holds the move (7, 8, 9). So the printout should show
// the same rotation as turn and a translation of (7, 8, 9).
var matrix = new Matrix4x4 { m02 = 1, m11 = 1, m20 = -1, m33 = 1, m03 = 7, m13 = 8, m23 = 9 };
var fromMatrix = new EuclideanTransform(matrix);
Console.WriteLine($"EuclideanTransform(90 degrees about y, moved by (7, 8, 9)): {ShowRotation(fromMatrix.Rotation)} {Show(fromMatrix.Translation)}");

// World and local values differ, so the printout shows which field each state value came from.
var transform = new Transform { position = new Vector3(1, 1, 1), localPosition = new Vector3(0, 1, 0), rotation = turn, localRotation = turn, localScale = new Vector3(2, 2, 2) };
// The second state passes position, local position, rotation, local rotation and local scale in
// that order, the same order in which the line prints them.
foreach (var state in new[] { new TransformState(transform), new TransformState(new Vector3(3, 2, 1), new Vector3(0, 0, 1), turn, new Quaternion(0, 0, 0, 1), new Vector3(1, 1, 1)) })
    Console.WriteLine($"TransformState: {Show(state.Position)} {Show(state.LocalPosition)} {ShowRotation(state.Rotation)} {ShowRotation(state.LocalRotation)} {Show(state.LocalScale)}");

/// <summary>
/// The enum comes after the top-level statements, as C# requires, and its members take the values
/// 0, 1 and 2.
/// </summary>
enum Weather
{
    Sunny,
    Cloudy,
    Rainy
}
