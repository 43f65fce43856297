/*
 * Wraps native engine objects for managed code, each class holding a native pointer in a HandleRef
 * and sending every call through NeoSharpPINVOKE. The opaque wrapper classes only carry a pointer
 * between calls, while Texture, TexturePass, TextureRef, ThemedButton, Tile and TileSheet expose
 * methods that forward to native functions. A wrapper built with the ownership flag set deletes
 * its native object on Dispose or finalization; a wrapper built with it cleared only borrows the
 * pointer. Some calls check SWIGPendingException afterwards and rethrow a recorded native error as
 * a managed exception.
 */
using NeoSharp;
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque wrapper: it exposes no methods, so managed code can only receive an instance from a
/// native call and pass it back through getCPtr. It has no Dispose or finalizer, so it never frees
/// the native object it points to.
/// </summary>
public class SWIGTYPE_p_Neo__MaterialsAnimRef {
  /// <summary>
  /// Passing this HandleRef to P/Invoke keeps the wrapper reachable until the native call returns,
  /// so it cannot be collected mid-call.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The second parameter is ignored; the wrapper never owns or frees the pointer.
  /// </summary>
  internal SWIGTYPE_p_Neo__MaterialsAnimRef(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives subclasses a wrapper whose handle is the null pointer.
  /// </summary>
  protected SWIGTYPE_p_Neo__MaterialsAnimRef() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// A null wrapper is sent to native code as a null pointer rather than throwing, so callers may
  /// pass null where the native side accepts it.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_Neo__MaterialsAnimRef obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
/// <summary>
/// Same pointer-only pattern as the class above, as are all the SWIGTYPE_p_ classes that follow.
/// </summary>
public class SWIGTYPE_p_Neo__MeshRef {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Neo__MeshRef(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Neo__MeshRef() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Neo__MeshRef obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
public class SWIGTYPE_p_Neo__OBone {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Neo__OBone(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Neo__OBone() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Neo__OBone obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
public class SWIGTYPE_p_Neo__ShaderRef {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Neo__ShaderRef(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Neo__ShaderRef() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Neo__ShaderRef obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
public class SWIGTYPE_p_Neo__SoundRef {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Neo__SoundRef(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Neo__SoundRef() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Neo__SoundRef obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
public class SWIGTYPE_p_Neo__TexturesAnimRef {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Neo__TexturesAnimRef(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Neo__TexturesAnimRef() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Neo__TexturesAnimRef obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
public class SWIGTYPE_p_PackageManager {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_PackageManager(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_PackageManager() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_PackageManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
public class SWIGTYPE_p_PostProcessor {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_PostProcessor(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_PostProcessor() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_PostProcessor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
public class SWIGTYPE_p_Renderer {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Renderer(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Renderer() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Renderer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
public class SWIGTYPE_p_RendererManager {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_RendererManager(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_RendererManager() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_RendererManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
public class SWIGTYPE_p_SkinData {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_SkinData(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_SkinData() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_SkinData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
public class SWIGTYPE_p_Skybox {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Skybox(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Skybox() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Skybox obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
public class SWIGTYPE_p_String {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_String(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_String() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_String obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
public class SWIGTYPE_p_Texture {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Texture(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Texture() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Texture obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
public class SWIGTYPE_p_TexturesAnim {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_TexturesAnim(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_TexturesAnim() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_TexturesAnim obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
public class SWIGTYPE_p_unsigned_int {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_unsigned_int(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_unsigned_int() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_unsigned_int obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
public class SWIGTYPE_p_vectorT_float_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_vectorT_float_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_vectorT_float_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_vectorT_float_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
public class SWIGTYPE_p_void {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_void(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
/// <summary>
/// Owning wrapper: native memory is released at most once, either by an explicit Dispose or by the
/// finalizer.
/// </summary>
public class Texture : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; cleared during Dispose so the delete
  /// cannot run a second time.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Takes an existing native pointer; cMemoryOwn decides whether Dispose deletes it, e.g. false
  /// for pointers borrowed from another object.
  /// </summary>
  internal Texture(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Creates a new native Texture from the reference and owns it; a null texRef reaches the native
  /// constructor as a null pointer.
  /// </summary>
  public Texture(TextureRef texRef) : this(NeoSharpPINVOKE.new_Texture__SWIG_0(TextureRef.getCPtr(texRef)), true) {
  }

  /// <summary>
  /// Native copy of another Texture, owned by the new wrapper; if the native side recorded an error
  /// (such as a null source), it is rethrown here after construction.
  /// </summary>
  public Texture(Texture texture) : this(NeoSharpPINVOKE.new_Texture__SWIG_1(Texture.getCPtr(texture)), true) {
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  internal static HandleRef getCPtr(Texture obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path for wrappers never disposed explicitly; it runs the same release logic as
  /// Dispose.
  /// </summary>
  ~Texture() {
    Dispose();
  }

  /// <summary>
  /// Safe to call repeatedly: after the first call the handle is zero and the body is skipped,
  /// apart from suppressing finalization again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Only owning wrappers delete; for a borrowed pointer the handle is just dropped.
        if (swigCMemOwn) {
          // Cleared before the native delete, so a re-entrant or later call sees the object as no
          // longer owned.
          swigCMemOwn = false;
          NeoSharpPINVOKE.delete_Texture(swigCPtr);
        }
        // Zeroing the handle makes later native calls through this wrapper receive a null pointer
        // instead of freed memory.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Once released, the finalizer has nothing left to do, so it is switched off.
      GC.SuppressFinalize(this);
    }
  }

  public void setTextureRef(TextureRef texRef) {
    NeoSharpPINVOKE.Texture_setTextureRef(swigCPtr, TextureRef.getCPtr(texRef));
  }

  /// <summary>
  /// Returns a borrowing wrapper (ownership false), so disposing it leaves the TextureRef owned by
  /// the native texture; a zero pointer gives null.
  /// </summary>
  public TextureRef getTextureRef() {
    IntPtr cPtr = NeoSharpPINVOKE.Texture_getTextureRef(swigCPtr);
    TextureRef ret = (cPtr == IntPtr.Zero) ? null : new TextureRef(cPtr, false);
    return ret;
  }

  public void setGenMode(TEX_GEN_MODES genMode) {
    // Enums cross the boundary as their int values.
    NeoSharpPINVOKE.Texture_setGenMode(swigCPtr, (int)genMode);
  }

  public TEX_GEN_MODES getGenMode() {
    // The returned int is cast back without validation; an int with no matching member still
    // becomes a TEX_GEN_MODES value and no exception is raised.
    TEX_GEN_MODES ret = (TEX_GEN_MODES)NeoSharpPINVOKE.Texture_getGenMode(swigCPtr);
    return ret;
  }

  public void setUWrapMode(WRAP_MODES wrapMode) {
    NeoSharpPINVOKE.Texture_setUWrapMode(swigCPtr, (int)wrapMode);
  }

  public void setVWrapMode(WRAP_MODES wrapMode) {
    NeoSharpPINVOKE.Texture_setVWrapMode(swigCPtr, (int)wrapMode);
  }

  public WRAP_MODES getUWrapMode() {
    WRAP_MODES ret = (WRAP_MODES)NeoSharpPINVOKE.Texture_getUWrapMode(swigCPtr);
    return ret;
  }

  public WRAP_MODES getVWrapMode() {
    WRAP_MODES ret = (WRAP_MODES)NeoSharpPINVOKE.Texture_getVWrapMode(swigCPtr);
    return ret;
  }

  public void setTexTranslate(Vector2 texTranslate) {
    NeoSharpPINVOKE.Texture_setTexTranslate(swigCPtr, Vector2.getCPtr(texTranslate));
    // Errors from the native setter, such as a null vector, are recorded there and thrown here
    // after the call returns.
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setTexScale(Vector2 texScale) {
    NeoSharpPINVOKE.Texture_setTexScale(swigCPtr, Vector2.getCPtr(texScale));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setTexRotate(float texRotate) {
    NeoSharpPINVOKE.Texture_setTexRotate(swigCPtr, texRotate);
  }

  public Vector2 getTexTranslate() {
    // The result is wrapped with ownership true, unlike getTextureRef, so this Vector2 wrapper
    // owns the native object returned.
    Vector2 ret = new Vector2(NeoSharpPINVOKE.Texture_getTexTranslate(swigCPtr), true);
    return ret;
  }

  public Vector2 getTexScale() {
    Vector2 ret = new Vector2(NeoSharpPINVOKE.Texture_getTexScale(swigCPtr), true);
    return ret;
  }

  public float getTexRotate() {
    float ret = NeoSharpPINVOKE.Texture_getTexRotate(swigCPtr);
    return ret;
  }
}
/// <summary>
/// Owning wrapper pairing a texture with a combine mode and a map channel, released by the same
/// Dispose pattern as Texture.
/// </summary>
public class TexturePass : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TexturePass(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Takes the opaque SWIGTYPE_p_Texture, not the Texture class above, so a Texture instance cannot
  /// be passed directly; the new native pass is owned by this wrapper.
  /// </summary>
  public TexturePass(SWIGTYPE_p_Texture texture, TEX_COMBINE_MODES combineMode, uint mapChannel) : this(NeoSharpPINVOKE.new_TexturePass__SWIG_0(SWIGTYPE_p_Texture.getCPtr(texture), (int)combineMode, mapChannel), true) {
  }

  /// <summary>
  /// Copy constructor; a native error during copying surfaces as a managed exception.
  /// </summary>
  public TexturePass(TexturePass texturePass) : this(NeoSharpPINVOKE.new_TexturePass__SWIG_1(TexturePass.getCPtr(texturePass)), true) {
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  internal static HandleRef getCPtr(TexturePass obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TexturePass() {
    Dispose();
  }

  /// <summary>
  /// Same once-only release as Texture.Dispose: clear ownership, delete, then zero the handle.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeoSharpPINVOKE.delete_TexturePass(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public void setMapChannel(uint mapChannel) {
    NeoSharpPINVOKE.TexturePass_setMapChannel(swigCPtr, mapChannel);
  }

  public void setTexture(SWIGTYPE_p_Texture texture) {
    NeoSharpPINVOKE.TexturePass_setTexture(swigCPtr, SWIGTYPE_p_Texture.getCPtr(texture));
  }

  public uint getMapChannel() {
    uint ret = NeoSharpPINVOKE.TexturePass_getMapChannel(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns a new non-owning opaque wrapper on each call, or null when the pass holds no texture,
  /// so two calls give distinct wrappers for one pointer.
  /// </summary>
  public SWIGTYPE_p_Texture getTexture() {
    IntPtr cPtr = NeoSharpPINVOKE.TexturePass_getTexture(swigCPtr);
    SWIGTYPE_p_Texture ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Texture(cPtr, false);
    return ret;
  }

  public void setCombineMode(TEX_COMBINE_MODES combineMode) {
    NeoSharpPINVOKE.TexturePass_setCombineMode(swigCPtr, (int)combineMode);
  }

  public TEX_COMBINE_MODES getCombineMode() {
    TEX_COMBINE_MODES ret = (TEX_COMBINE_MODES)NeoSharpPINVOKE.TexturePass_getCombineMode(swigCPtr);
    return ret;
  }
}
/// <summary>
/// Derived wrapper: it keeps its own pointer while DataRef keeps the upcast pointer for inherited
/// calls.
/// </summary>
public class TextureRef : DataRef {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer as converted by the upcast call, while this class stores
  /// the unconverted one for its own calls.
  /// </summary>
  internal TextureRef(IntPtr cPtr, bool cMemoryOwn) : base(NeoSharpPINVOKE.TextureRef_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Creates a native reference from an id, file name and mipmap flag, owned by this wrapper; the
  /// string is marshalled by the P/Invoke declaration.
  /// </summary>
  public TextureRef(uint textureId, string filename, bool mipmap) : this(NeoSharpPINVOKE.new_TextureRef(textureId, filename, mipmap), true) {
  }

  internal static HandleRef getCPtr(TextureRef obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TextureRef() {
    Dispose();
  }

  /// <summary>
  /// The ownership flag is inherited, not declared here, so clearing it below is also seen by the
  /// base class before base.Dispose runs.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeoSharpPINVOKE.delete_TextureRef(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Runs after this class has deleted through its own pointer; since the inherited flag is
      // already false, the base sees the object as not owned.
      base.Dispose();
    }
  }

  /// <summary>
  /// Override of the DataRef member, forwarded to the native TextureRef.
  /// </summary>
  public override void clear() {
    NeoSharpPINVOKE.TextureRef_clear(swigCPtr);
  }

  public override void destroy() {
    NeoSharpPINVOKE.TextureRef_destroy(swigCPtr);
  }

  /// <summary>
  /// Static factory returning a borrowing wrapper (ownership false), so disposing the result does
  /// not delete the native object; a zero pointer gives null.
  /// </summary>
  public static TextureRef getNew(uint textureId, string filename, bool mipmap) {
    IntPtr cPtr = NeoSharpPINVOKE.TextureRef_getNew(textureId, filename, mipmap);
    TextureRef ret = (cPtr == IntPtr.Zero) ? null : new TextureRef(cPtr, false);
    return ret;
  }

  public override void update() {
    NeoSharpPINVOKE.TextureRef_update(swigCPtr);
  }

  /// <summary>
  /// Returns the native type code as a plain int, not an enum.
  /// </summary>
  public override int getType() {
    int ret = NeoSharpPINVOKE.TextureRef_getType(swigCPtr);
    return ret;
  }

  public bool isMipmapEnabled() {
    bool ret = NeoSharpPINVOKE.TextureRef_isMipmapEnabled(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Width, height and component count are read live from the native object on each call, not
  /// cached.
  /// </summary>
  public uint getComponents() {
    uint ret = NeoSharpPINVOKE.TextureRef_getComponents(swigCPtr);
    return ret;
  }

  public uint getWidth() {
    uint ret = NeoSharpPINVOKE.TextureRef_getWidth(swigCPtr);
    return ret;
  }

  public uint getHeight() {
    uint ret = NeoSharpPINVOKE.TextureRef_getHeight(swigCPtr);
    return ret;
  }

  public void setWidth(uint width) {
    NeoSharpPINVOKE.TextureRef_setWidth(swigCPtr, width);
  }

  public void setHeight(uint height) {
    NeoSharpPINVOKE.TextureRef_setHeight(swigCPtr, height);
  }

  /// <summary>
  /// Sets the stored texture id in the native object; no check is made here that the id is valid.
  /// </summary>
  public void setTextureId(uint textureId) {
    NeoSharpPINVOKE.TextureRef_setTextureId(swigCPtr, textureId);
  }

  public uint getTextureId() {
    uint ret = NeoSharpPINVOKE.TextureRef_getTextureId(swigCPtr);
    return ret;
  }

}
/// <summary>
/// Derived widget wrapper whose base receives the upcast pointer; Dispose deletes through this
/// class's pointer first, then calls Button.Dispose.
/// </summary>
public class ThemedButton : Button {
  private HandleRef swigCPtr;

  internal ThemedButton(IntPtr cPtr, bool cMemoryOwn) : base(NeoSharpPINVOKE.ThemedButton_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Coordinates and size are unsigned, so negative positions cannot be expressed; the new native
  /// button is owned by this wrapper.
  /// </summary>
  public ThemedButton(uint x, uint y, uint width, uint height, string label) : this(NeoSharpPINVOKE.new_ThemedButton(x, y, width, height, label), true) {
  }

  internal static HandleRef getCPtr(ThemedButton obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ThemedButton() {
    Dispose();
  }

  /// <summary>
  /// Uses the inherited ownership flag, so the base Dispose that follows sees it already cleared.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeoSharpPINVOKE.delete_ThemedButton(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override void draw() {
    NeoSharpPINVOKE.ThemedButton_draw(swigCPtr);
  }

}
/// <summary>
/// Widget wrapper for one tile; it draws from a TileSheet set via setTileSheet.
/// </summary>
public class Tile : Widget {
  private HandleRef swigCPtr;

  internal Tile(IntPtr cPtr, bool cMemoryOwn) : base(NeoSharpPINVOKE.Tile_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// tilex and tiley are passed alongside the widget's position and size; the native Tile is owned
  /// by this wrapper.
  /// </summary>
  public Tile(uint x, uint y, uint width, uint height, string label, uint tilex, uint tiley) : this(NeoSharpPINVOKE.new_Tile(x, y, width, height, label, tilex, tiley), true) {
  }

  internal static HandleRef getCPtr(Tile obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Tile() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeoSharpPINVOKE.delete_Tile(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The returned string is marshalled from native memory on each call.
  /// </summary>
  public string getStaticName() {
    string ret = NeoSharpPINVOKE.Tile_getStaticName(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Passes the sheet by pointer only; the Tile does not keep the managed TileSheet alive, so the
  /// sheet wrapper must outlive its use by the tile.
  /// </summary>
  public void setTileSheet(TileSheet sheet) {
    NeoSharpPINVOKE.Tile_setTileSheet(swigCPtr, TileSheet.getCPtr(sheet));
  }

  public void setOffset(Vector2 vec) {
    NeoSharpPINVOKE.Tile_setOffset(swigCPtr, Vector2.getCPtr(vec));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overrides the Widget draw taking an offset; a native error during drawing (such as a null
  /// offset) is rethrown after the call.
  /// </summary>
  public override void draw(Vector2 offset) {
    NeoSharpPINVOKE.Tile_draw(swigCPtr, Vector2.getCPtr(offset));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void update() {
    NeoSharpPINVOKE.Tile_update(swigCPtr);
  }

}
/// <summary>
/// Owning wrapper for a tile image; loadImage supplies the image that getTexCoords and getImage
/// read.
/// </summary>
public class TileSheet : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TileSheet(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public TileSheet() : this(NeoSharpPINVOKE.new_TileSheet(), true) {
  }

  internal static HandleRef getCPtr(TileSheet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TileSheet() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeoSharpPINVOKE.delete_TileSheet(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Forwards the path and the three unsigned size values to native code; no check is made here
  /// that the file loaded.
  /// </summary>
  public void loadImage(string path, uint width, uint height, uint dist) {
    NeoSharpPINVOKE.TileSheet_loadImage(swigCPtr, path, width, height, dist);
  }

  /// <summary>
  /// Returns a new owning Vector4 for the tile at column x, row y, built from the native result.
  /// </summary>
  public Vector4 getTexCoords(uint x, uint y) {
    Vector4 ret = new Vector4(NeoSharpPINVOKE.TileSheet_getTexCoords(swigCPtr, x, y), true);
    return ret;
  }

  /// <summary>
  /// Returns the native image handle as an int; this wrapper does not manage its lifetime.
  /// </summary>
  public int getImage() {
    int ret = NeoSharpPINVOKE.TileSheet_getImage(swigCPtr);
    return ret;
  }
}
