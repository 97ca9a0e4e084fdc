/*
 * Stand-in for Windows' gdi32.dll, which Mono lacks: only the functions that Aud's audiogram
 * view (AViewForm.FlowCanvas) and image export (AImageForm) call. Under Mono the HDC that
 * Graphics.GetHdc hands out is the libgdiplus GpGraphics itself, so each call draws on it
 * through libgdiplus's flat API, between GdipReleaseDC and GdipGetDC (the Graphics refuses to
 * draw while its HDC is out). Handles index a table and are never reused.
 */
#include <stdint.h>
#include <stdlib.h>

typedef unsigned short WCHAR;
typedef struct { float x, y, width, height; } RectF;

int GdipReleaseDC(void *graphics, void *hdc);
int GdipGetDC(void *graphics, void **hdc);
int GdipGetTextContrast(void *graphics, unsigned int *contrast);
int GdipSetTextContrast(void *graphics, unsigned int contrast);
int GdipCreatePen1(unsigned int argb, float width, int unit, void **pen);
int GdipSetPenDashStyle(void *pen, int style);
int GdipDeletePen(void *pen);
int GdipDrawLineI(void *graphics, void *pen, int x1, int y1, int x2, int y2);
int GdipDrawEllipseI(void *graphics, void *pen, int x, int y, int width, int height);
int GdipFillEllipseI(void *graphics, void *brush, int x, int y, int width, int height);
int GdipCreateSolidFill(unsigned int argb, void **brush);
int GdipDeleteBrush(void *brush);
int GdipGetGenericFontFamilySansSerif(void **family);
int GdipCreateFontFamilyFromName(const WCHAR *name, void *collection, void **family);
int GdipCreateFont(void *family, float size, int style, int unit, void **font);
int GdipDeleteFont(void *font);
int GdipDrawString(void *graphics, const WCHAR *text, int length, void *font, const RectF *rect, void *format, void *brush);
WCHAR *g_utf8_to_utf16(const char *text, long length, long *read, long *written, void **error);
void g_free(void *memory);

enum { FREE, PEN, FONT };
enum { UNIT_PIXEL = 2, DASH_DASH = 1, DASH_DOT = 2, PS_DASH = 1, PS_DOT = 2 };
/* A DC that libgdiplus made anew still has text contrast 4; one this file has seen gets MARK. */
enum { MARK = 11 };

typedef struct { int kind; void *object; } Object;
typedef struct { void *graphics; intptr_t pen, font; unsigned int text; int x, y; } Dc;

static Object *objects;
static int nobjects;
static Dc *dcs;
static int ndcs;

static void *add(int kind, void *object)
{
	objects = realloc(objects, (nobjects + 1) * sizeof(Object));
	objects[nobjects].kind = kind;
	objects[nobjects].object = object;
	return (void *)(intptr_t)++nobjects;
}

static Object *find(void *handle, int kind)
{
	intptr_t i = (intptr_t)handle - 1;
	return i >= 0 && i < nobjects && objects[i].kind != FREE && (kind == FREE || objects[i].kind == kind) ? &objects[i] : NULL;
}

static unsigned int argb(unsigned int colorref)
{
	return 0xFF000000 | (colorref & 0xFF) << 16 | (colorref & 0xFF00) | (colorref >> 16 & 0xFF);
}

static void *font(int height, int weight, const char *face)
{
	void *family = NULL, *result;
	if (face && *face)
	{
		WCHAR *name = g_utf8_to_utf16(face, -1, NULL, NULL, NULL);
		GdipCreateFontFamilyFromName(name, NULL, &family);
		g_free(name);
	}
	if (!family)
		GdipGetGenericFontFamilySansSerif(&family);
	GdipCreateFont(family, abs(height), weight >= 600 ? 1 : 0, UNIT_PIXEL, &result);
	return add(FONT, result);
}

/* Handles 1 and 2: the black one-pixel pen and the default font that every DC starts with. */
static void init(void)
{
	void *pen;
	if (objects)
		return;
	GdipCreatePen1(argb(0), 1, UNIT_PIXEL, &pen);
	add(PEN, pen);
	font(16, 400, "");
}

/* Takes the DC back from Mono; a new DC starts with the default pen and font and black text. */
static Dc *begin(void *hdc)
{
	unsigned int contrast = 0;
	Dc *dc = NULL;
	int i;
	init();
	GdipReleaseDC(hdc, hdc);
	GdipGetTextContrast(hdc, &contrast);
	for (i = 0; i < ndcs && !dc; i++)
		if (dcs[i].graphics == hdc)
			dc = &dcs[i];
	if (!dc)
	{
		dcs = realloc(dcs, (ndcs + 1) * sizeof(Dc));
		dc = &dcs[ndcs++];
		dc->graphics = hdc;
		contrast = 0;
	}
	if (contrast != MARK)
	{
		dc->pen = 1;
		dc->font = 2;
		dc->text = 0;
		dc->x = dc->y = 0;
		GdipSetTextContrast(hdc, MARK);
	}
	return dc;
}

static void end(void *hdc)
{
	void *same;
	GdipGetDC(hdc, &same);
}

void *CreatePen(int style, int width, unsigned int color)
{
	void *pen;
	init();
	GdipCreatePen1(argb(color), width < 1 ? 1 : width, UNIT_PIXEL, &pen);
	if (style == PS_DASH || style == PS_DOT)
		GdipSetPenDashStyle(pen, style == PS_DASH ? DASH_DASH : DASH_DOT);
	return add(PEN, pen);
}

void *CreateFont(int height, int width, int escapement, int orientation, int weight, int italic, int underline, int strikeout,
	int charset, int precision, int clip, int quality, int pitch, const char *face)
{
	init();
	return font(height, weight, face);
}

void *SelectObject(void *hdc, void *handle)
{
	Dc *dc = begin(hdc);
	Object *object = find(handle, FREE);
	intptr_t old = 0, *slot;
	if (object)
	{
		slot = object->kind == PEN ? &dc->pen : &dc->font;
		old = *slot;
		*slot = (intptr_t)handle;
	}
	end(hdc);
	return (void *)old;
}

int DeleteObject(void *handle)
{
	Object *object = find(handle, FREE);
	int i;
	if (!object || (intptr_t)handle <= 2)
		return 0;
	for (i = 0; i < ndcs; i++)
		if (dcs[i].pen == (intptr_t)handle || dcs[i].font == (intptr_t)handle)
			return 0;
	if (object->kind == PEN)
		GdipDeletePen(object->object);
	else
		GdipDeleteFont(object->object);
	object->kind = FREE;
	return 1;
}

int MoveToEx(void *hdc, int x, int y, void *point)
{
	Dc *dc = begin(hdc);
	dc->x = x;
	dc->y = y;
	end(hdc);
	return 1;
}

int LineTo(void *hdc, int x, int y)
{
	Dc *dc = begin(hdc);
	GdipDrawLineI(hdc, find((void *)dc->pen, PEN)->object, dc->x, dc->y, x, y);
	dc->x = x;
	dc->y = y;
	end(hdc);
	return 1;
}

int Ellipse(void *hdc, int left, int top, int right, int bottom)
{
	Dc *dc = begin(hdc);
	void *white;
	GdipCreateSolidFill(0xFFFFFFFF, &white);
	GdipFillEllipseI(hdc, white, left, top, right - left, bottom - top);
	GdipDeleteBrush(white);
	GdipDrawEllipseI(hdc, find((void *)dc->pen, PEN)->object, left, top, right - left, bottom - top);
	end(hdc);
	return 1;
}

int TextOut(void *hdc, int x, int y, const char *text, int count)
{
	Dc *dc = begin(hdc);
	long length = 0;
	WCHAR *wide = g_utf8_to_utf16(text, -1, NULL, &length, NULL);
	RectF at = { x, y, 0, 0 };
	void *brush;
	GdipCreateSolidFill(argb(dc->text), &brush);
	GdipDrawString(hdc, wide, count < length ? count : length, find((void *)dc->font, FONT)->object, &at, NULL, brush);
	GdipDeleteBrush(brush);
	g_free(wide);
	end(hdc);
	return 1;
}

unsigned int SetTextColor(void *hdc, unsigned int color)
{
	Dc *dc = begin(hdc);
	unsigned int old = dc->text;
	dc->text = color;
	end(hdc);
	return old;
}
