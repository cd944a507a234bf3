/*
 * These tests check that EuclideanTransform keeps the rotation and translation it is given, and
 * fills in the identity or zero for the one it is not given. They also check that a rotation and
 * translation taken from a matrix come out right, and that TransformState keeps its five values,
 * in the right fields, whether they are passed one by one or read from a Transform.
 */
using Il2CppUniGLTF.Utils;
using UnityEngine;
using Xunit;

namespace UniGLTF.Utils.Tests
{
    public class TransformTests
    {
        /// <summary>
        /// 0.70710677 is √2/2, so this is a 90-degree turn about y.
        /// </summary>
        private static readonly Quaternion Turn = new Quaternion(0, 0.70710677f, 0, 0.70710677f);

        [Fact]
        public void EuclideanTransformHoldsWhatItIsGivenAndIdentityOrZeroForTheRest()
        {
            var translation = new Vector3(1, 2, 3);
            var both = new EuclideanTransform(Turn, translation);
            var rotationOnly = new EuclideanTransform(Turn);
            var translationOnly = new EuclideanTransform(translation);
            Assert.Equal((Turn, translation), (both.Rotation, both.Translation));
            Assert.Equal((Turn, new Vector3(0, 0, 0)), (rotationOnly.Rotation, rotationOnly.Translation));
            Assert.Equal((new Quaternion(0, 0, 0, 1), translation), (translationOnly.Rotation, translationOnly.Translation));
        }

        [Fact]
        public void EuclideanTransformFromAMatrixTakesItsRotationAndFourthColumn()
        {
            // 90 degrees about y, then moved by (7, 8, 9).
            var fromMatrix = new EuclideanTransform(new Matrix4x4 { m02 = 1, m11 = 1, m20 = -1, m33 = 1, m03 = 7, m13 = 8, m23 = 9 });
            // The rotation is computed from the matrix in floating point, so it is compared to
            // five decimals rather than exactly.
            Assert.Equal(0, fromMatrix.Rotation.x, 5);
            Assert.Equal(Turn.y, fromMatrix.Rotation.y, 5);
            Assert.Equal(0, fromMatrix.Rotation.z, 5);
            Assert.Equal(Turn.w, fromMatrix.Rotation.w, 5);
            // The translation is copied straight from the fourth column, so an exact comparison
            // holds.
            Assert.Equal(new Vector3(7, 8, 9), fromMatrix.Translation);
        }

        [Fact]
        public void TransformStateHoldsItsFiveValuesInItsFieldsAndGetters()
        {
            Vector3 position = new Vector3(1, 2, 3), localPosition = new Vector3(4, 5, 6), localScale = new Vector3(7, 8, 9);
            // A unit quaternion different from Turn, so swapping the rotation and local rotation
            // would be caught.
            Quaternion localRotation = new Quaternion(0.5f, 0.5f, 0.5f, 0.5f);
            var transform = new Transform { position = position, localPosition = localPosition, rotation = Turn, localRotation = localRotation, localScale = localScale };
            // Both constructors go through the same checks, one with direct values and one reading
            // a Transform.
            foreach (var state in new[] { new TransformState(position, localPosition, Turn, localRotation, localScale), new TransformState(transform) })
            {
                // The backing fields are checked as well as the getters, so a getter reading the
                // wrong field still fails.
                Assert.Equal((position, localPosition, Turn, localRotation, localScale),
                    (state._Position_k__BackingField, state._LocalPosition_k__BackingField, state._Rotation_k__BackingField, state._LocalRotation_k__BackingField, state._LocalScale_k__BackingField));
                Assert.Equal((position, localPosition, Turn, localRotation, localScale),
                    (state.Position, state.LocalPosition, state.Rotation, state.LocalRotation, state.LocalScale));
            }
        }
    }
}
