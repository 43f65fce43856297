/*
 * Wraps three native objects, an image buffer, an input state context and an input field widget,
 * as managed classes that pass their operations to NeoSharpPINVOKE along with a stored native
 * handle. Each class keeps a HandleRef to its native object and a flag saying whether the wrapper
 * must delete it. Dispose, called directly or from the finalizer, deletes the native object only
 * when the flag is set, then zeroes the handle so any later Dispose does nothing. InputField gives
 * an upcast pointer to its Widget base, keeps its own pointer for its own calls, and disposes its
 * own object before the base's. Calls that take a Vector2 check afterwards for an exception
 * pending from native code and rethrow it in managed code.
 */
using NeoSharp;
using System;
using System.Runtime.InteropServices;

public class Image : IDisposable {
  /// <summary>
  /// The HandleRef ties the native pointer to this wrapper, so the wrapper cannot be collected
  /// while a native call is still using the pointer; it becomes zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// The public constructor sets this to true, so the wrapper deletes the native object it created;
  /// the internal constructor lets a caller wrap a pointer without taking ownership.
  /// </summary>
  protected bool swigCMemOwn;

  internal Image(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so passing null reaches native code as a null pointer
  /// instead of throwing NullReferenceException here.
  /// </summary>
  internal static HandleRef getCPtr(Image obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Image() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock keeps an explicit Dispose and the finalizer from both reaching delete_Image at the
    // same moment.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, and the handle is zeroed after it, so a second
          // Dispose skips the delete and cannot free the object twice.
          swigCMemOwn = false;
          NeoSharpPINVOKE.delete_Image(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This runs even when the handle was already zero, so after an explicit Dispose the
      // finalizer does not call Dispose again.
      GC.SuppressFinalize(this);
    }
  }

  public Image() : this(NeoSharpPINVOKE.new_Image(), true) {
  }

  public void create(VAR_TYPES dataType, uint width, uint height, uint components) {
    NeoSharpPINVOKE.Image_create(swigCPtr, (int)dataType, width, height, components);
  }

  /// <summary>
  /// The color is passed as an untyped pointer, and nothing on the managed side checks its size
  /// against the image's data type or component count.
  /// </summary>
  public void clear(SWIGTYPE_p_void color) {
    NeoSharpPINVOKE.Image_clear(swigCPtr, SWIGTYPE_p_void.getCPtr(color));
  }

  public void readPixel(uint x, uint y, SWIGTYPE_p_void color) {
    NeoSharpPINVOKE.Image_readPixel(swigCPtr, x, y, SWIGTYPE_p_void.getCPtr(color));
  }

  public void writePixel(uint x, uint y, SWIGTYPE_p_void color) {
    NeoSharpPINVOKE.Image_writePixel(swigCPtr, x, y, SWIGTYPE_p_void.getCPtr(color));
  }

  /// <summary>
  /// The wrapper is built with ownership false, so disposing it never frees the image's buffer; a
  /// zero pointer from native code comes back as null.
  /// </summary>
  public SWIGTYPE_p_void getData() {
    IntPtr cPtr = NeoSharpPINVOKE.Image_getData(swigCPtr);
    SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

  public VAR_TYPES getDataType() {
    VAR_TYPES ret = (VAR_TYPES)NeoSharpPINVOKE.Image_getDataType(swigCPtr);
    return ret;
  }

  public uint getComponents() {
    uint ret = NeoSharpPINVOKE.Image_getComponents(swigCPtr);
    return ret;
  }

  public uint getWidth() {
    uint ret = NeoSharpPINVOKE.Image_getWidth(swigCPtr);
    return ret;
  }

  public uint getHeight() {
    uint ret = NeoSharpPINVOKE.Image_getHeight(swigCPtr);
    return ret;
  }

  public uint getSize() {
    uint ret = NeoSharpPINVOKE.Image_getSize(swigCPtr);
    return ret;
  }

}

public class InputContext : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal InputContext(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public InputContext() : this(NeoSharpPINVOKE.new_InputContext(), true) {
  }

  internal static HandleRef getCPtr(InputContext obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~InputContext() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeoSharpPINVOKE.delete_InputContext(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void createKey(string name) {
    NeoSharpPINVOKE.InputContext_createKey(swigCPtr, name);
  }

  /// <summary>
  /// The two createAxis overloads call separate native entry points; the one without flush passes
  /// no flush value at all.
  /// </summary>
  public virtual void createAxis(string name, bool flush) {
    NeoSharpPINVOKE.InputContext_createAxis__SWIG_0(swigCPtr, name, flush);
  }

  public virtual void createAxis(string name) {
    NeoSharpPINVOKE.InputContext_createAxis__SWIG_1(swigCPtr, name);
  }

  public virtual void createProperty(string name) {
    NeoSharpPINVOKE.InputContext_createProperty(swigCPtr, name);
  }

  public virtual void downKey(string name) {
    NeoSharpPINVOKE.InputContext_downKey(swigCPtr, name);
  }

  public virtual void upKey(string name) {
    NeoSharpPINVOKE.InputContext_upKey(swigCPtr, name);
  }

  public virtual void setAxis(string name, float axis) {
    NeoSharpPINVOKE.InputContext_setAxis(swigCPtr, name, axis);
  }

  public virtual void setProperty(string name, int prop) {
    NeoSharpPINVOKE.InputContext_setProperty(swigCPtr, name, prop);
  }

  public virtual bool isKeyPressed(string name) {
    bool ret = NeoSharpPINVOKE.InputContext_isKeyPressed(swigCPtr, name);
    return ret;
  }

  public virtual bool onKeyDown(string name) {
    bool ret = NeoSharpPINVOKE.InputContext_onKeyDown(swigCPtr, name);
    return ret;
  }

  public virtual bool onKeyUp(string name) {
    bool ret = NeoSharpPINVOKE.InputContext_onKeyUp(swigCPtr, name);
    return ret;
  }

  public virtual float getAxis(string name) {
    float ret = NeoSharpPINVOKE.InputContext_getAxis(swigCPtr, name);
    return ret;
  }

  public virtual int getProperty(string name) {
    int ret = NeoSharpPINVOKE.InputContext_getProperty(swigCPtr, name);
    return ret;
  }

  /// <summary>
  /// The native call can record an exception instead of throwing, so it is checked and rethrown
  /// here before the method returns.
  /// </summary>
  public virtual void beginTouch(int touchID, Vector2 touchPoint) {
    NeoSharpPINVOKE.InputContext_beginTouch(swigCPtr, touchID, Vector2.getCPtr(touchPoint));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void updateTouch(int touchID, Vector2 touchPoint) {
    NeoSharpPINVOKE.InputContext_updateTouch(swigCPtr, touchID, Vector2.getCPtr(touchPoint));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void endTouch(int touchID, Vector2 touchPoint) {
    NeoSharpPINVOKE.InputContext_endTouch(swigCPtr, touchID, Vector2.getCPtr(touchPoint));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void cancelTouch(int touchID, Vector2 touchPoint) {
    NeoSharpPINVOKE.InputContext_cancelTouch(swigCPtr, touchID, Vector2.getCPtr(touchPoint));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual Vector2 getTouchPosition(int touchID) {
    // The returned Vector2 owns its native object (true), so disposing or finalizing it frees that
    // object.
    Vector2 ret = new Vector2(NeoSharpPINVOKE.InputContext_getTouchPosition(swigCPtr, touchID), true);
    return ret;
  }

  public virtual Vector2 getLastTouchPosition(int touchID) {
    Vector2 ret = new Vector2(NeoSharpPINVOKE.InputContext_getLastTouchPosition(swigCPtr, touchID), true);
    return ret;
  }

  public virtual TOUCH_PHASE getTouchPhase(int touchID) {
    TOUCH_PHASE ret = (TOUCH_PHASE)NeoSharpPINVOKE.InputContext_getTouchPhase(swigCPtr, touchID);
    return ret;
  }

  public virtual void flush() {
    NeoSharpPINVOKE.InputContext_flush(swigCPtr);
  }

}

public class InputField : Widget {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer upcast to Widget, while swigCPtr keeps the InputField
  /// pointer for the calls this class makes itself.
  /// </summary>
  internal InputField(IntPtr cPtr, bool cMemoryOwn) : base(NeoSharpPINVOKE.InputField_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(InputField obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~InputField() {
    Dispose();
  }

  /// <summary>
  /// swigCMemOwn is the field inherited from Widget, and it is cleared before delete_InputField, so
  /// base.Dispose only zeroes its handle and does not delete the object a second time.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeoSharpPINVOKE.delete_InputField(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Built through the public constructor, the wrapper owns the new native field and deletes it on
  /// Dispose.
  /// </summary>
  public InputField(uint x, uint y, uint width, uint height, string label) : this(NeoSharpPINVOKE.new_InputField(x, y, width, height, label), true) {
  }

  public override void draw() {
    NeoSharpPINVOKE.InputField_draw__SWIG_0(swigCPtr);
  }

  /// <summary>
  /// Only this overload takes a Vector2, and only it checks for a pending native exception.
  /// </summary>
  public override void draw(Vector2 offset) {
    NeoSharpPINVOKE.InputField_draw__SWIG_1(swigCPtr, Vector2.getCPtr(offset));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void update() {
    NeoSharpPINVOKE.InputField_update(swigCPtr);
  }

}
