// Stand-in for the native engine behind NeoSharp (see neo.h): the game loop, sub-games and the 2D
// widgets. There is no window or renderer: drawing does nothing.
#include "neo.h"
#include <chrono>

// Sub-games: the stand-in's own do nothing in their steps; the game drives whichever it holds.
struct SubGame {
  virtual ~SubGame() {}
  virtual void onBegin() {}
  virtual void update() {}
  virtual void draw() {}
  virtual void onEnd() {}
};
API void delete_SubGame(SubGame* g) { delete g; }
API void SubGame_onBegin(SubGame* g) { g->onBegin(); }
API void SubGame_update(SubGame* g) { g->update(); }
API void SubGame_draw(SubGame* g) { g->draw(); }
API void SubGame_onEnd(SubGame* g) { g->onEnd(); }

struct PostProcessor {};
struct NeoGame {
  int running = 0, postEffects = 0;
  float frameDelta = 0;
  std::chrono::steady_clock::time_point lastUpdate;
  bool updated = false;
  PostProcessor postProcessor;
  std::vector<SubGame*> subGames;
};
API NeoGame* new_NeoGame() { return new NeoGame(); }
API void delete_NeoGame(NeoGame* g) { delete g; }
API float NeoGame_getFrameDelta(NeoGame* g) { return g->frameDelta; }
API int NeoGame_isRunning(NeoGame* g) { return g->running; }
API int NeoGame_hasPostEffects(NeoGame* g) { return g->postEffects; }
API void NeoGame_enablePostEffects(NeoGame* g) { g->postEffects = 1; }
API void NeoGame_disablePostEffects(NeoGame* g) { g->postEffects = 0; }
API PostProcessor* NeoGame_getPostProcessor(NeoGame* g) { return g->postEffects ? &g->postProcessor : nullptr; }
API void NeoGame_onBegin(NeoGame*) {}
API void NeoGame_onEnd(NeoGame*) {}
API void NeoGame_onBeginLevel(NeoGame*) {}
API void NeoGame_onEndLevel(NeoGame*) {}
API void NeoGame_onBeginScene(NeoGame*) {}
API void NeoGame_onEndScene(NeoGame*) {}
API void NeoGame_registerSubGame(NeoGame* g, SubGame* s) { if (s) g->subGames.push_back(s); }
API void NeoGame_begin(NeoGame* g) {
  g->running = 1;
  NeoGame_onBegin(g);
  for (SubGame* s : g->subGames) s->onBegin();
}
// The frame delta is the time in seconds since the previous update.
API void NeoGame_update(NeoGame* g) {
  auto now = std::chrono::steady_clock::now();
  g->frameDelta = g->updated ? std::chrono::duration<float>(now - g->lastUpdate).count() : 0;
  g->lastUpdate = now, g->updated = true;
  for (SubGame* s : g->subGames) s->update();
}
API void NeoGame_draw(NeoGame* g) {
  for (SubGame* s : g->subGames) s->draw();
}
API void NeoGame_end(NeoGame* g) {
  for (SubGame* s : g->subGames) s->onEnd();
  NeoGame_onEnd(g);
  g->running = 0;
}

// Widgets: a rectangle and a label.
struct Widget {
  unsigned x, y, width, height;
  std::string label;
  Widget(unsigned x, unsigned y, unsigned w, unsigned h, const char* label) : x(x), y(y), width(w), height(h), label(str(label)) {}
  virtual ~Widget() {}
  virtual void draw() {}
  virtual void update() {}
};
struct Button : Widget { using Widget::Widget; };
struct ThemedButton : Button { using Button::Button; };
struct InputField : Widget { using Widget::Widget; };

// A tile sheet is an image cut into tiles of one size, spacing pixels apart.
struct TileSheet {
  unsigned imageWidth = 0, imageHeight = 0, tileWidth = 0, tileHeight = 0, spacing = 0;
  int image = 0;
};
static int nextImage = 1;
API TileSheet* new_TileSheet() { return new TileSheet(); }
API void delete_TileSheet(TileSheet* t) { delete t; }
API void TileSheet_loadImage(TileSheet* t, const char* path, unsigned width, unsigned height, unsigned spacing) {
  if (!readPngSize(path, &t->imageWidth, &t->imageHeight, nullptr)) return;
  t->image = nextImage++;
  t->tileWidth = width, t->tileHeight = height, t->spacing = spacing;
}
API int TileSheet_getImage(TileSheet* t) { return t->image; }
// The tile's left, top, width and height as fractions of the image.
API Vector4* TileSheet_getTexCoords(TileSheet* t, unsigned x, unsigned y) {
  if (!t->image) return new Vector4{0, 0, 0, 0};
  float w = t->imageWidth, h = t->imageHeight;
  return new Vector4{x * (t->tileWidth + t->spacing) / w, y * (t->tileHeight + t->spacing) / h, t->tileWidth / w, t->tileHeight / h};
}

struct Tile : Widget {
  unsigned tileX, tileY;
  TileSheet* sheet = nullptr;
  Vector2 offset{0, 0};
  Tile(unsigned x, unsigned y, unsigned w, unsigned h, const char* label, unsigned tx, unsigned ty) : Widget(x, y, w, h, label), tileX(tx), tileY(ty) {}
};
struct Sprite : Widget {
  std::string texture;
  Sprite(unsigned x, unsigned y, unsigned w, unsigned h, const char* tex, const char* label) : Widget(x, y, w, h, label), texture(str(tex)) {}
};
struct SpriteBatch { std::vector<Widget*> sprites; };

API void delete_Widget(Widget* w) { delete w; }
API void Widget_draw__SWIG_0(Widget* w) { w->draw(); }
API void Widget_draw__SWIG_1(Widget* w, Vector2* offset) { NEED(offset); w->draw(); }
API void Widget_update(Widget* w) { w->update(); }
#define WIDGET(Cls, Base) \
  API Base* Cls##_SWIGUpcast(Cls* w) { return w; } \
  API void delete_##Cls(Cls* w) { delete w; }
WIDGET(Button, Widget)
WIDGET(ThemedButton, Button)
WIDGET(InputField, Widget)
WIDGET(Tile, Widget)
WIDGET(Sprite, Widget)
API InputField* new_InputField(unsigned x, unsigned y, unsigned w, unsigned h, const char* label) { return new InputField(x, y, w, h, label); }
API void InputField_draw__SWIG_0(InputField* f) { Widget_draw__SWIG_0(f); }
API void InputField_draw__SWIG_1(InputField* f, Vector2* offset) { Widget_draw__SWIG_1(f, offset); }
API void InputField_update(InputField* f) { f->update(); }
API ThemedButton* new_ThemedButton(unsigned x, unsigned y, unsigned w, unsigned h, const char* label) { return new ThemedButton(x, y, w, h, label); }
API void ThemedButton_draw(ThemedButton* b) { b->draw(); }
API Tile* new_Tile(unsigned x, unsigned y, unsigned w, unsigned h, const char* label, unsigned tx, unsigned ty) { return new Tile(x, y, w, h, label, tx, ty); }
API char* Tile_getStaticName(Tile*) { return dupString("Tile"); }
API void Tile_setTileSheet(Tile* t, TileSheet* sheet) { t->sheet = sheet; }
API void Tile_setOffset(Tile* t, Vector2* offset) { NEED(offset); t->offset = *offset; }
API void Tile_draw(Tile* t, Vector2* offset) { Widget_draw__SWIG_1(t, offset); }
API void Tile_update(Tile* t) { t->update(); }
API Sprite* new_Sprite(unsigned x, unsigned y, unsigned w, unsigned h, const char* texture, const char* label) { return new Sprite(x, y, w, h, texture, label); }
API void Sprite_draw(Sprite* s, Vector2* offset) { Widget_draw__SWIG_1(s, offset); }
API void Sprite_update(Sprite* s) { s->update(); }
API Vector2* Sprite_getSize(Sprite* s) { return new Vector2{(float)s->width, (float)s->height}; }
API SpriteBatch* new_SpriteBatch() { return new SpriteBatch(); }
API void delete_SpriteBatch(SpriteBatch* b) { delete b; }
API void SpriteBatch_addSprite(SpriteBatch* b, Widget* w) { if (w) b->sprites.push_back(w); }
API void SpriteBatch_draw(SpriteBatch* b) {
  for (Widget* w : b->sprites) w->draw();
}
