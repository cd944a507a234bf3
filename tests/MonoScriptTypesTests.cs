/*
 * These tests check that Get fills MonoScriptData from the two static byte blocks, one array for
 * each block with the block's length. They also check that each MonoScriptData field stores what
 * is written to it, and that each block can be read whole into a struct of its declared size and
 * matches the array Get built from it byte for byte.
 */
using System;
using Il2Cpp;
using Xunit;

namespace UniGLTF.Utils.Tests
{
    public class MonoScriptTypesTests
    {
        [Fact]
        public void GetFillsTheScriptDataFromTheCompilerBlobs()
        {
            var data = UnitySourceGeneratedAssemblyMonoScriptTypes_v1.Get();
            Assert.Equal(132, data.FilePathsData.Length);
            Assert.Equal(310, data.TypesData.Length);
            // Four matches the four UniGLTF.Utils classes: CachedEnumType, CachedEnum,
            // EuclideanTransform and TransformState.
            Assert.Equal(4, data.TotalTypes);
            Assert.Equal(4, data.TotalFiles);
            Assert.False(data.IsEditorOnly);
        }

        [Fact]
        public void EveryScriptDataFieldReadsBackWhatWasSet()
        {
            var filled = UnitySourceGeneratedAssemblyMonoScriptTypes_v1.Get();
            var data = new UnitySourceGeneratedAssemblyMonoScriptTypes_v1.MonoScriptData();
            // The two arrays are swapped between the fields, so a field that read its neighbour's
            // storage would show the wrong length.
            data.FilePathsData = filled.TypesData;
            data.TypesData = filled.FilePathsData;
            data.TotalTypes = 3;
            data.TotalFiles = 2;
            data.IsEditorOnly = true;
            Assert.Equal(310, data.FilePathsData.Length);
            Assert.Equal(132, data.TypesData.Length);
            Assert.Equal(3, data.TotalTypes);
            Assert.Equal(2, data.TotalFiles);
            Assert.True(data.IsEditorOnly);
            // The constructor must give a real game object, not a null pointer.
            Assert.NotEqual(IntPtr.Zero, new UnitySourceGeneratedAssemblyMonoScriptTypes_v1().Pointer);
        }

        [Fact]
        public unsafe void CompilerBlobsAreReadWholeIntoStructsOfTheirSize()
        {
            var filePaths = _PrivateImplementationDetails_._3677962324EFE0A3458B55082FA7F506C6254C98A2C3A6CD83D13E9F978F36DC;
            var types = _PrivateImplementationDetails_._40CB8258F166ED66AE82F951A228B745D049F3872FCD1686C1B610842FAC8109;
            Assert.Equal(132, sizeof(_PrivateImplementationDetails_.ValueTypeNPrivateSealed0));
            Assert.Equal(310, sizeof(_PrivateImplementationDetails_.ValueTypeNPrivateSealed1));
            var data = UnitySourceGeneratedAssemblyMonoScriptTypes_v1.Get();
            // Get copies each block into its array, so every byte must match the struct read
            // directly.
            for (int i = 0; i < 132; i++)
                Assert.Equal(data.FilePathsData[i], ((byte*)&filePaths)[i]);
            for (int i = 0; i < 310; i++)
                Assert.Equal(data.TypesData[i], ((byte*)&types)[i]);
        }
    }
}
