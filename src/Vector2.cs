/*
 * Wraps a native 2D vector whose x and y read and write native memory directly. The internal
 * constructor takes a pointer and an ownership flag, and the public one allocates an owned vector.
 * Dispose deletes owned memory once and leaves non-owned memory alone.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// A native 2D vector. Getters hand out owned copies; buffers such as texture coordinates hand out
/// non-owning views.
/// </summary>
public class Vector2 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Vector2(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Owned, so disposing this wrapper deletes the vector it allocated.
  /// </summary>
  public Vector2(float x, float y) : this(NeoSharpPINVOKE.new_Vector2(x, y), true) {
  }

  internal static HandleRef getCPtr(Vector2 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Vector2() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeoSharpPINVOKE.delete_Vector2(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// On a view into a buffer, a write changes the buffer itself: allocTexCoords(3).y = 1 is read
  /// back by getTexCoords().y.
  /// </summary>
  public float x {
    set {
      NeoSharpPINVOKE.Vector2_x_set(swigCPtr, value);
    }
    get {
      return NeoSharpPINVOKE.Vector2_x_get(swigCPtr);
    }
  }

  public float y {
    set {
      NeoSharpPINVOKE.Vector2_y_set(swigCPtr, value);
    }
    get {
      return NeoSharpPINVOKE.Vector2_y_get(swigCPtr);
    }
  }
}
