/*
 * Exercises Object3d's transforms, parenting, state flags and its stores of behaviours and
 * attributes, checking expected numbers after each call. Each test owns its Object3d or Scene
 * through a using declaration, and later steps depend on the state left by earlier ones.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

public class ObjectTests {
  /// <summary>
  /// Compares each component to four decimal places, so results from 90° rotations that land near
  /// zero but not exactly on it still match.
  /// </summary>
  static void Near(float x, float y, float z, Vector3 v) {
    Assert.Equal(x, v.x, 4);
    Assert.Equal(y, v.y, 4);
    Assert.Equal(z, v.z, 4);
  }

  [Fact]
  public void TransformsAnObject() {
    using Object3d o = new Object3d();
    o.setPosition(new Vector3(1, 2, 3));
    o.translate(new Vector3(1, 0, 0));
    Near(2, 2, 3, o.getPosition());

    o.rotate(new Vector3(0, 0, 1), 90);
    Near(0, 0, 90, o.getEulerRotation());
    // With true the move follows the object's rotated axes: after 90° about z, local x points
    // along world y, so (2,2,3) becomes (2,3,3).
    o.translate(new Vector3(1, 0, 0), true);
    Near(2, 3, 3, o.getPosition());
    Near(0, 1, 0, o.getRotatedVector(new Vector3(1, 0, 0)));
    Near(1, 0, 0, o.getInverseRotatedVector(new Vector3(0, 1, 0)));

    o.setScale(new Vector3(2, 2, 2));
    // Scale, then rotation, then position: (1,0,0) scaled by 2 is (2,0,0), turned 90° about z is
    // (0,2,0), and plus (2,3,3) it gives (2,5,3); the next line maps it back.
    Near(2, 5, 3, o.getTransformedVector(new Vector3(1, 0, 0)));
    Near(1, 0, 0, o.getInversePosition(new Vector3(2, 5, 3)));
    Matrix4x4 m = o.getMatrix();
    // The expected values put the x translation at index 12 and, at index 1, the y part of the
    // scaled and rotated x axis, which is 2.
    Assert.Equal(2f, m[12], 4);
    Assert.Equal(2f, m[1], 4);

    o.setEulerRotation(new Vector3(90, 0, 0));
    Near(90, 0, 0, o.getEulerRotation());
    o.setAxisAngleRotation(new Vector3(0, 1, 0), 90);
    Quaternion q = o.getRotation();
    // A 90° turn about y gives y and w both equal to sin 45° = cos 45° ≈ 0.7071.
    Assert.Equal(0.7071f, q.y, 4);
    Assert.Equal(0.7071f, q.w, 4);
  }

  [Fact]
  public void ALinkedChildFollowsItsParent() {
    using Scene scene = new Scene();
    Object3d parent = scene.addNewGroup();
    parent.setName("parent");
    Object3d child = scene.addNewGroup();
    parent.setPosition(new Vector3(10, 0, 0));
    parent.setScale(new Vector3(2, 2, 2));
    parent.setEulerRotation(new Vector3(0, 0, 90));
    child.setPosition(new Vector3(1, 0, 0));
    child.linkTo(parent);

    Assert.True(child.hasParent());
    Assert.Equal("parent", child.getParent().getName());
    Assert.Equal(1u, parent.getChildrenNumber());
    // The child's local (1,0,0) is scaled by 2 to (2,0,0), turned 90° about z to (0,2,0) and moved
    // by (10,0,0), giving (10,2,0).
    Near(10, 2, 0, child.getTransformedPosition());
    Near(2, 2, 2, child.getTransformedScale());
    Near(0, 0, 90, child.getTransformedRotation());

    child.unLink();
    Assert.False(child.hasParent());
    Assert.Equal(0u, parent.getChildrenNumber());
    // After unlinking, the child reports its own local position again rather than the world
    // position it had while linked.
    Near(1, 0, 0, child.getTransformedPosition());
  }

  [Fact]
  public void KeepsAnObjectsState() {
    using Object3d o = new Object3d();
    Assert.True(o.isActive());
    Assert.True(o.isVisible());
    o.setName("crate");
    o.setId(7);
    o.setActive(false);
    o.setVisible(false);
    Assert.Equal("crate", o.getName());
    Assert.Equal(7u, o.getId());
    Assert.False(o.isActive());
    Assert.False(o.isVisible());

    // Both blocks serve only as distinct addresses that are compared through each wrapper's
    // handle, and finally frees them whatever the asserts do.
    IntPtr a = Marshal.AllocHGlobal(8), b = Marshal.AllocHGlobal(8);
    try {
      o.addBehavior(new SWIGTYPE_p_Behavior(a, false));
      o.addBehavior(new SWIGTYPE_p_Behavior(b, false));
      // Swapping indices 0 and 1 puts b first. Deleting index 0 then leaves only a, and an index
      // past the end returns null.
      o.invertBehavior(0, 1);
      Assert.Equal(b, SWIGTYPE_p_Behavior.getCPtr(o.getBehavior(0)).Handle);
      o.deleteBehavior(0);
      Assert.Equal(1u, o.getBehaviorsNumber());
      Assert.Equal(a, SWIGTYPE_p_Behavior.getCPtr(o.getBehavior(0)).Handle);
      Assert.Null(o.getBehavior(1));

      o.setAttribute("health", new SWIGTYPE_p_NeoVariable(b, false));
      Assert.Equal(b, SWIGTYPE_p_NeoVariable.getCPtr(o.getAttribute("health")).Handle);
      // An unknown attribute name yields a wrapper whose handle is zero, not a null reference.
      Assert.Equal(IntPtr.Zero, SWIGTYPE_p_NeoVariable.getCPtr(o.getAttribute("armour")).Handle);
    } finally {
      Marshal.FreeHGlobal(a);
      Marshal.FreeHGlobal(b);
    }
  }

  [Fact]
  public void ANullVectorThrowsOnceAndTheNextCallDoesNot() {
    using Object3d o = new Object3d();
    // The null argument must throw, and the call that follows must still succeed and take effect.
    Assert.Throws<ArgumentNullException>(() => o.setPosition(null));
    o.setPosition(new Vector3(1, 1, 1));
    Near(1, 1, 1, o.getPosition());
  }
}
