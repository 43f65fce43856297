/*
 * Wraps a native 3D vector whose components are read and written in native memory on every access.
 * The public constructor allocates an owned value, and the internal one can wrap a view of engine
 * memory without owning it. Dispose deletes only owned memory, once.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// A native 3D vector. A wrapper built here owns its native value; one that views an engine field
/// or buffer does not.
/// </summary>
public class Vector3 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Vector3(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Also used as an out argument: the tests build a zero vector and let calls such as
  /// getObjectTransform fill it.
  /// </summary>
  public Vector3(float x, float y, float z) : this(NeoSharpPINVOKE.new_Vector3(x, y, z), true) {
  }

  internal static HandleRef getCPtr(Vector3 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Vector3() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle means Dispose already ran; a view keeps its handle until then but never
      // deletes.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeoSharpPINVOKE.delete_Vector3(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// On the view allocVertices returns, setting x to 4 shows up in getVertices().x, because both
  /// reach the same vertex.
  /// </summary>
  public float x {
    set {
      NeoSharpPINVOKE.Vector3_x_set(swigCPtr, value);
    }
    get {
      return NeoSharpPINVOKE.Vector3_x_get(swigCPtr);
    }
  }

  public float y {
    set {
      NeoSharpPINVOKE.Vector3_y_set(swigCPtr, value);
    }
    get {
      return NeoSharpPINVOKE.Vector3_y_get(swigCPtr);
    }
  }

  public float z {
    set {
      NeoSharpPINVOKE.Vector3_z_set(swigCPtr, value);
    }
    get {
      return NeoSharpPINVOKE.Vector3_z_get(swigCPtr);
    }
  }
}
