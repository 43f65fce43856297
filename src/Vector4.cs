/*
 * Wraps a native 4D vector, and each of x, y, z and w is a separate native read or write. The
 * public constructor allocates an owned value, and the internal one wraps a pointer with the
 * ownership it is given. Dispose deletes owned memory once and zeroes the handle so later calls do
 * nothing.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// A native 4D vector, used for colours and texture rectangles.
/// </summary>
public class Vector4 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Vector4(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Components are passed in x, y, z, w order.
  /// </summary>
  public Vector4(float x, float y, float z, float w) : this(NeoSharpPINVOKE.new_Vector4(x, y, z, w), true) {
  }

  internal static HandleRef getCPtr(Vector4 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Vector4() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeoSharpPINVOKE.delete_Vector4(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// In a tile sheet's texture rectangle, the tests read x and y as the start and z and w as the
  /// size, as fractions of the image.
  /// </summary>
  public float x {
    set {
      NeoSharpPINVOKE.Vector4_x_set(swigCPtr, value);
    }
    get {
      return NeoSharpPINVOKE.Vector4_x_get(swigCPtr);
    }
  }

  public float y {
    set {
      NeoSharpPINVOKE.Vector4_y_set(swigCPtr, value);
    }
    get {
      return NeoSharpPINVOKE.Vector4_y_get(swigCPtr);
    }
  }

  public float z {
    set {
      NeoSharpPINVOKE.Vector4_z_set(swigCPtr, value);
    }
    get {
      return NeoSharpPINVOKE.Vector4_z_get(swigCPtr);
    }
  }

  public float w {
    set {
      NeoSharpPINVOKE.Vector4_w_set(swigCPtr, value);
    }
    get {
      return NeoSharpPINVOKE.Vector4_w_get(swigCPtr);
    }
  }
}
