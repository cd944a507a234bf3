/*
 * These tests check the CachedEnum and CachedEnumType proxies through the game: value arrays, the
 * exact and ignore-case name maps, Parse and ParseOrDefault. Each closed CachedEnumType has its
 * own static maps and values, and these stay in the game for the whole test run. One test
 * overwrites those statics for Rewritten only, so the enums that the other tests read are not
 * affected. Tests run one at a time because they share this runtime state.
 */
using System.Collections.Generic;
using System.Linq;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppUniGLTF.Utils;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UniGLTF.Utils.Tests
{
    /// <summary>
    /// Square = 4 is declared first, so declaration order (4, 1, 2) differs from ascending value
    /// order, and the tests can tell the two apart.
    /// </summary>
    public enum Shape { Square = 4, Circle = 1, Line = 2 }

    /// <summary>
    /// A byte-backed enum checks that values narrower than int come back whole.
    /// </summary>
    public enum Small : byte { A, B, C }

    /// <summary>
    /// Used only by the test that overwrites the backing fields, so those writes reach no map that
    /// another test reads.
    /// </summary>
    public enum Rewritten { First, Second }

    public class CachedEnumTests
    {
        /// <summary>
        /// Copies the game array element by element, so xUnit compares plain values.
        /// </summary>
        private static T[] ToArray<T>(Il2CppArrayBase<T> array) => Enumerable.Range(0, array.Length).Select(i => array[i]).ToArray();

        [Fact]
        public void GetValuesAndValuesGiveTheValuesInDeclarationOrder()
        {
            Assert.Equal(new[] { Shape.Square, Shape.Circle, Shape.Line }, ToArray(CachedEnum.GetValues<Shape>()));
            Assert.Equal(new[] { Shape.Square, Shape.Circle, Shape.Line }, ToArray(CachedEnumType<Shape>.Values));
            Assert.Equal(new[] { Small.A, Small.B, Small.C }, ToArray(CachedEnum.GetValues<Small>()));
        }

        [Fact]
        public void MapFindsExactNamesAndIgnoreCaseMapAnyCase()
        {
            Assert.Equal(Shape.Circle, CachedEnumType<Shape>.Map["Circle"]);
            // The exact map fails on a key that differs only in case.
            Assert.Throws<KeyNotFoundException>(() => CachedEnumType<Shape>.Map["circle"]);
            Assert.Equal(Shape.Circle, CachedEnumType<Shape>.IgnoreCaseMap["cIRCLE"]);
        }

        [Fact]
        public void CreateStringEnumMapMakesANewMapOfTheAskedKind()
        {
            var exact = CachedEnumType<Shape>.CreateStringEnumMap(false);
            // A different pointer shows that a fresh dictionary was built, not the cached Map
            // handed back.
            Assert.NotEqual(CachedEnumType<Shape>.Map.Pointer, exact.Pointer);
            Assert.Equal(Shape.Line, exact["Line"]);
            Assert.Throws<KeyNotFoundException>(() => exact["line"]);
            Assert.Equal(Shape.Line, CachedEnumType<Shape>.CreateStringEnumMap(true)["LINE"]);
        }

        [Fact]
        public void WrittenBackingFieldsAreWhatTheGameThenUses()
        {
            // Before any write, each property and its backing field point to the same game object.
            Assert.Equal(CachedEnumType<Rewritten>.Map.Pointer, CachedEnumType<Rewritten>._Map_k__BackingField.Pointer);
            Assert.Equal(CachedEnumType<Rewritten>.Values.Pointer, CachedEnumType<Rewritten>._Values_k__BackingField.Pointer);

            CachedEnumType<Rewritten>._Map_k__BackingField = CachedEnumType<Rewritten>.IgnoreCaseMap;
            CachedEnumType<Rewritten>._IgnoreCaseMap_k__BackingField = CachedEnumType<Rewritten>.CreateStringEnumMap(false);
            CachedEnumType<Rewritten>._Values_k__BackingField = null;

            // Map now holds the ignore-case map, so the exact Parse accepts "second".
            Assert.Equal(Rewritten.Second, CachedEnum.Parse<Rewritten>("second", false));
            // IgnoreCaseMap now holds an exact map, so the ignore-case Parse of lowercase "second"
            // fails.
            Assert.Throws<Il2CppException>(() => CachedEnum.Parse<Rewritten>("second", true));
            // Values was set to null, and GetValues returns that field as it stands.
            Assert.Null(CachedEnum.GetValues<Rewritten>());
            // Shape's statics are separate from Rewritten's, so Shape's exact lookup still rejects
            // "circle".
            Assert.Throws<Il2CppException>(() => CachedEnum.Parse<Shape>("circle", false));
        }

        [Fact]
        public void ParseReadsTheMapThatMatchesIgnoreCase()
        {
            Assert.Equal(Shape.Line, CachedEnum.Parse<Shape>("Line", false));
            Assert.Equal(Shape.Line, CachedEnum.Parse<Shape>("line", true));
            Assert.Throws<Il2CppException>(() => CachedEnum.Parse<Shape>("line", false));
            // The error message names the key that was not found.
            Assert.Contains("Triangle", Assert.Throws<Il2CppException>(() => CachedEnum.Parse<Shape>("Triangle", true)).Message);
        }

        [Fact]
        public void ParseOrDefaultGivesTheDefaultOnlyForAnUnknownName()
        {
            Assert.Equal(Shape.Square, CachedEnum.ParseOrDefault("Triangle", false, Shape.Square));
            // "circle" differs from "Circle" only in case, but an exact lookup treats it as
            // unknown and returns the default.
            Assert.Equal(Shape.Square, CachedEnum.ParseOrDefault("circle", false, Shape.Square));
            Assert.Equal(Shape.Circle, CachedEnum.ParseOrDefault("circle", true, Shape.Square));
        }
    }
}
