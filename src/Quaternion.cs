/*
 * Wraps a native quaternion whose four components are each read and written by a separate native
 * call. The public constructor allocates an owned native value, while the internal one wraps a
 * pointer with the ownership the caller states. Dispose deletes an owned value once and zeroes the
 * handle.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// A native rotation quaternion; (0, 0, 0, 1) is no rotation.
/// </summary>
public class Quaternion : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Quaternion(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Arguments go in x, y, z, w order, so the test's new Quaternion(0, 0, 1, 0) has z equal to 1.
  /// </summary>
  public Quaternion(float x, float y, float z, float w) : this(NeoSharpPINVOKE.new_Quaternion(x, y, z, w), true) {
  }

  internal static HandleRef getCPtr(Quaternion obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Quaternion() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeoSharpPINVOKE.delete_Quaternion(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Nothing is cached: every get reads native memory, so values that a native call writes into
  /// this quaternion show up at once.
  /// </summary>
  public float x {
    set {
      NeoSharpPINVOKE.Quaternion_x_set(swigCPtr, value);
    }
    get {
      return NeoSharpPINVOKE.Quaternion_x_get(swigCPtr);
    }
  }

  public float y {
    set {
      NeoSharpPINVOKE.Quaternion_y_set(swigCPtr, value);
    }
    get {
      return NeoSharpPINVOKE.Quaternion_y_get(swigCPtr);
    }
  }

  public float z {
    set {
      NeoSharpPINVOKE.Quaternion_z_set(swigCPtr, value);
    }
    get {
      return NeoSharpPINVOKE.Quaternion_z_get(swigCPtr);
    }
  }

  public float w {
    set {
      NeoSharpPINVOKE.Quaternion_w_set(swigCPtr, value);
    }
    get {
      return NeoSharpPINVOKE.Quaternion_w_get(swigCPtr);
    }
  }
}
