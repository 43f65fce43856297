// Stand-in for the native engine behind NeoSharp (see neo.h): images, texture references,
// textures and passes, and submesh data.
#include "neo.h"
#include <fstream>
#include <memory>

// Bytes of one element of each VAR_TYPES value, in its order.
static unsigned typeSize(int type) {
  static const unsigned sizes[] = {1, 1, 1, 2, 2, 4, 4, 4, 8};
  return (type >= 0 && type < 9) ? sizes[type] : 1;
}

// The PNG signature, then the IHDR chunk: width and height big-endian, bit depth, colour type.
bool readPngSize(const char* path, unsigned* width, unsigned* height, unsigned* components) {
  unsigned char h[26];
  std::ifstream in(str(path), std::ios::binary);
  if (!in.read((char*)h, sizeof h) || memcmp(h, "\x89PNG\r\n\x1a\n", 8) != 0 || memcmp(h + 12, "IHDR", 4) != 0) return false;
  *width = (h[16] << 24) | (h[17] << 16) | (h[18] << 8) | h[19];
  *height = (h[20] << 24) | (h[21] << 16) | (h[22] << 8) | h[23];
  static const unsigned channels[] = {1, 0, 3, 3, 2, 0, 4};
  if (components) *components = h[25] < 7 ? channels[h[25]] : 0;
  return true;
}

// Images
struct Image {
  int dataType = 0;
  unsigned width = 0, height = 0, components = 0;
  std::vector<unsigned char> data;
  size_t pixelBytes() const { return components * typeSize(dataType); }
  unsigned char* pixel(unsigned x, unsigned y) { return (x < width && y < height) ? &data[(y * width + x) * pixelBytes()] : nullptr; }
};
API Image* new_Image() { return new Image(); }
API void delete_Image(Image* i) { delete i; }
API void Image_create(Image* i, int type, unsigned width, unsigned height, unsigned components) {
  i->dataType = type, i->width = width, i->height = height, i->components = components;
  i->data.assign(width * height * i->pixelBytes(), 0);
}
// Every pixel takes the colour; with no colour the image is zeroed.
API void Image_clear(Image* i, void* color) {
  if (!color) std::fill(i->data.begin(), i->data.end(), 0);
  else
    for (size_t p = 0; p < i->data.size(); p += i->pixelBytes()) memcpy(&i->data[p], color, i->pixelBytes());
}
API void Image_readPixel(Image* i, unsigned x, unsigned y, void* color) {
  unsigned char* p = i->pixel(x, y);
  if (p && color) memcpy(color, p, i->pixelBytes());
}
API void Image_writePixel(Image* i, unsigned x, unsigned y, void* color) {
  unsigned char* p = i->pixel(x, y);
  if (p && color) memcpy(p, color, i->pixelBytes());
}
API void* Image_getData(Image* i) { return i->data.empty() ? nullptr : i->data.data(); }
API int Image_getDataType(Image* i) { return i->dataType; }
API unsigned Image_getComponents(Image* i) { return i->components; }
API unsigned Image_getWidth(Image* i) { return i->width; }
API unsigned Image_getHeight(Image* i) { return i->height; }
// Elements in the image: width x height x components.
API unsigned Image_getSize(Image* i) { return i->width * i->height * i->components; }

// Data references: getType tells the kind, 1 for a texture.
enum { REF_DATA, REF_TEXTURE };
struct DataRef {
  virtual ~DataRef() {}
  virtual void clear() {}
  virtual void destroy() {}
  virtual void update() {}
  virtual int getType() { return REF_DATA; }
};
API void delete_DataRef(DataRef* d) { delete d; }
API void DataRef_clear(DataRef* d) { d->clear(); }
API void DataRef_destroy(DataRef* d) { d->destroy(); }
API void DataRef_update(DataRef* d) { d->update(); }
API int DataRef_getType(DataRef* d) { return d->getType(); }

// A texture reference names a file; update reads its size from the file (a PNG), clear forgets it,
// destroy also gives up the texture id.
struct TextureRef : DataRef {
  unsigned textureId;
  std::string filename;
  int mipmap;
  unsigned components = 0, width = 0, height = 0;
  TextureRef(unsigned id, const char* file, int mip) : textureId(id), filename(str(file)), mipmap(mip) {}
  void clear() override { components = width = height = 0; }
  void destroy() override { clear(); textureId = 0; }
  void update() override {
    if (!readPngSize(filename.c_str(), &width, &height, &components)) clear();
  }
  int getType() override { return REF_TEXTURE; }
};
API TextureRef* new_TextureRef(unsigned id, const char* file, int mipmap) { return new TextureRef(id, file, mipmap); }
API TextureRef* TextureRef_getNew(unsigned id, const char* file, int mipmap) {
  TextureRef* t = new TextureRef(id, file, mipmap);
  t->update();
  return t;
}
API void delete_TextureRef(TextureRef* t) { delete t; }
API DataRef* TextureRef_SWIGUpcast(TextureRef* t) { return t; }
API void TextureRef_clear(TextureRef* t) { t->clear(); }
API void TextureRef_destroy(TextureRef* t) { t->destroy(); }
API void TextureRef_update(TextureRef* t) { t->update(); }
API int TextureRef_getType(TextureRef* t) { return t->getType(); }
API int TextureRef_isMipmapEnabled(TextureRef* t) { return t->mipmap; }
API unsigned TextureRef_getComponents(TextureRef* t) { return t->components; }
SETGET(TextureRef, unsigned, width, setWidth, getWidth)
SETGET(TextureRef, unsigned, height, setHeight, getHeight)
SETGET(TextureRef, unsigned, textureId, setTextureId, getTextureId)

// Textures and passes
struct Texture {
  TextureRef* textureRef;
  int genMode = 0, uWrap = 0, vWrap = 0;
  Vector2 translate{0, 0}, scale{1, 1};
  float rotate = 0;
};
API Texture* new_Texture__SWIG_0(TextureRef* ref) { return new Texture{ref}; }
API Texture* new_Texture__SWIG_1(Texture* t) { NEEDR(t, nullptr); return new Texture(*t); }
API void delete_Texture(Texture* t) { delete t; }
SETGET(Texture, TextureRef*, textureRef, setTextureRef, getTextureRef)
SETGET(Texture, int, genMode, setGenMode, getGenMode)
SETGET(Texture, int, uWrap, setUWrapMode, getUWrapMode)
SETGET(Texture, int, vWrap, setVWrapMode, getVWrapMode)
SETGET(Texture, float, rotate, setTexRotate, getTexRotate)
API void Texture_setTexTranslate(Texture* t, Vector2* v) { NEED(v); t->translate = *v; }
API void Texture_setTexScale(Texture* t, Vector2* v) { NEED(v); t->scale = *v; }
API Vector2* Texture_getTexTranslate(Texture* t) { return new Vector2(t->translate); }
API Vector2* Texture_getTexScale(Texture* t) { return new Vector2(t->scale); }

struct TexturePass {
  Texture* texture;
  int combineMode;
  unsigned mapChannel;
};
API TexturePass* new_TexturePass__SWIG_0(Texture* t, int mode, unsigned channel) { return new TexturePass{t, mode, channel}; }
API TexturePass* new_TexturePass__SWIG_1(TexturePass* p) { NEEDR(p, nullptr); return new TexturePass(*p); }
API void delete_TexturePass(TexturePass* p) { delete p; }
SETGET(TexturePass, Texture*, texture, setTexture, getTexture)
SETGET(TexturePass, int, combineMode, setCombineMode, getCombineMode)
SETGET(TexturePass, unsigned, mapChannel, setMapChannel, getMapChannel)

// Submeshes
struct MorphingData { std::vector<Vector3> vertices; };
struct SkinData { std::vector<unsigned> bones; };
struct Color { unsigned char r, g, b, a; };
struct MaterialDisplay {
  int primitive;
  unsigned begin, size;
};
struct SubMesh {
  std::unique_ptr<MorphingData> morphing;
  std::unique_ptr<SkinData> skin;
  int indicesType = 0;
  unsigned indicesSize = 0;
  std::vector<unsigned char> indices;
  std::vector<Vector3> vertices, normals, tangents;
  std::vector<Vector2> texCoords;
  std::vector<Color> colors;
  unsigned vbo1 = 0, vbo2 = 0;
  std::map<unsigned, unsigned> mapChannels;
  std::vector<std::unique_ptr<MaterialDisplay>> displays;
  size_t displaysCapacity = 0;
  Box3d box{};
};
API SubMesh* new_SubMesh() { return new SubMesh(); }
API void delete_SubMesh(SubMesh* m) { delete m; }
API void delete_Color(Color* c) { delete c; }
API void delete_MaterialDisplay(MaterialDisplay* d) { delete d; }
#define OWNED(Name, field, Type) \
  API Type* SubMesh_create##Name(SubMesh* m) { m->field.reset(new Type()); return m->field.get(); } \
  API Type* SubMesh_get##Name(SubMesh* m) { return m->field.get(); } \
  API void SubMesh_clear##Name(SubMesh* m) { m->field.reset(); }
OWNED(MorphingData, morphing, MorphingData)
OWNED(SkinData, skin, SkinData)

#define BUFFER(Name, field, Type) \
  API Type* SubMesh_alloc##Name(SubMesh* m, unsigned size) { m->field.assign(size, Type{}); return m->field.data(); } \
  API Type* SubMesh_get##Name(SubMesh* m) { return m->field.empty() ? nullptr : m->field.data(); } \
  API unsigned SubMesh_get##Name##Size(SubMesh* m) { return m->field.size(); } \
  API void SubMesh_clear##Name(SubMesh* m) { m->field.clear(); }
BUFFER(Vertices, vertices, Vector3)
BUFFER(Normals, normals, Vector3)
BUFFER(Tangents, tangents, Vector3)
BUFFER(TexCoords, texCoords, Vector2)
BUFFER(Colors, colors, Color)
API void* SubMesh_allocIndices(SubMesh* m, unsigned size, int type) {
  m->indicesType = type, m->indicesSize = size;
  m->indices.assign(size * typeSize(type), 0);
  return m->indices.data();
}
API void* SubMesh_getIndices(SubMesh* m) { return m->indices.empty() ? nullptr : m->indices.data(); }
API unsigned SubMesh_getIndicesSize(SubMesh* m) { return m->indicesSize; }
API int SubMesh_getIndicesType(SubMesh* m) { return m->indicesType; }
API void SubMesh_clearIndices(SubMesh* m) { m->indices.clear(); m->indicesSize = 0; }
API void SubMesh_clearVBO(SubMesh* m) { m->vbo1 = m->vbo2 = 0; }
API unsigned* SubMesh_getVBOid1(SubMesh* m) { return &m->vbo1; }
API unsigned* SubMesh_getVBOid2(SubMesh* m) { return &m->vbo2; }
API void SubMesh_setMapChannelOffset(SubMesh* m, unsigned channel, unsigned offset) { m->mapChannels[channel] = offset; }
API int SubMesh_isMapChannelExist(SubMesh* m, unsigned channel) { return m->mapChannels.count(channel) > 0; }
API unsigned SubMesh_getMapChannelOffset(SubMesh* m, unsigned channel) {
  unsigned* offset = find(m->mapChannels, channel);
  return offset ? *offset : 0;
}
API std::map<unsigned, unsigned>* SubMesh_getMapChannelOffsets(SubMesh* m) { return &m->mapChannels; }
API void SubMesh_clearMapChannelOffset(SubMesh* m) { m->mapChannels.clear(); }
// allocDisplays makes room for size displays; addNewDisplay fills that room and gives null past it.
API void SubMesh_clearDisplays(SubMesh* m) { m->displays.clear(); m->displaysCapacity = 0; }
API void SubMesh_allocDisplays(SubMesh* m, unsigned size) { SubMesh_clearDisplays(m); m->displaysCapacity = size; }
API MaterialDisplay* SubMesh_addNewDisplay(SubMesh* m, int primitive, unsigned begin, unsigned size) {
  if (m->displays.size() >= m->displaysCapacity) return nullptr;
  m->displays.emplace_back(new MaterialDisplay{primitive, begin, size});
  return m->displays.back().get();
}
API unsigned SubMesh_getDisplaysNumber(SubMesh* m) { return m->displays.size(); }
API MaterialDisplay* SubMesh_getDisplay(SubMesh* m, unsigned i) { return i < m->displays.size() ? m->displays[i].get() : nullptr; }
API Box3d* SubMesh_getBoundingBox(SubMesh* m) { return &m->box; }
// Displays carry no material here, so nothing is transparent.
API int SubMesh_hasTransparency(SubMesh*) { return 0; }
