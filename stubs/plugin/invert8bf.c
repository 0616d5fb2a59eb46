/* Stand-in for a Photoshop 8BF filter plug-in (a Windows DLL that can't be loaded here): a native library with the same
   entry point and selector protocol, laid out as FilterHost.cs's FilterRecord (64-bit). It inverts the RGB planes.
   Build: gcc -shared -fPIC -O2 -o invert.8bf invert8bf.c */
#include <stdint.h>

typedef struct { int16_t top, left, bottom, right; } VRect16;
typedef struct { int16_t v, h; } VPoint16;
typedef struct { uint16_t red, green, blue; } RGBColor;
typedef struct { unsigned char red, green, blue, alpha; } FilterColor;
typedef struct { int32_t gamma, redX, redY, greenX, greenY, blueX, blueY, whiteX, whiteY, ambient; } PlugInMonitor;

/* FilterRecord up to advanceState; the fields after it are not used here */
typedef struct {
	int32_t serialNumber;
	void *abortProc, *progressProc, *parameters;
	VPoint16 imageSize;
	int16_t planes;
	VRect16 filterRect;
	RGBColor background, foreground;
	int32_t maxSpace, bufferSpace;
	VRect16 inRect;
	int16_t inLoPlane, inHiPlane;
	VRect16 outRect;
	int16_t outLoPlane, outHiPlane;
	unsigned char *inData;
	int32_t inRowBytes;
	unsigned char *outData;
	int32_t outRowBytes;
	unsigned char isFloating, haveMask, autoMask;
	VRect16 maskRect;
	void *maskData;
	int32_t maskRowBytes;
	FilterColor backColor, foreColor;
	uint32_t hostSig;
	void *hostProc;
	int16_t imageMode;
	uint32_t imageHRes, imageVRes;
	VPoint16 floatCoord, wholeSize;
	PlugInMonitor monitor;
	void *platformData, *bufferProcs, *resourceProcs, *processEvent, *displayPixels, *handleProcs;
	unsigned char supportsDummyChannels, supportsAlternateLayouts;
	int16_t wantLayout, filterCase, dummyPlaneValue;
	void *premiereHook;
	int16_t (*advanceState)(void);
} FilterRecord;

enum { filterSelectorAbout, filterSelectorParameters, filterSelectorPrepare, filterSelectorStart, filterSelectorContinue, filterSelectorFinish };
#define BAND 16

/* The PiPL property list, as a Windows .8bf carries it in its "PIPL" resource; here it is the ELF section "PiPL" */
#define OSTYPE(a, b, c, d) d, c, b, a
#define INT32LE(n) (n) & 255, ((n) >> 8) & 255, 0, 0
__attribute__((section("PiPL"), used)) static const unsigned char pipl[] = {
	1, 0, INT32LE(0), INT32LE(4),
	OSTYPE('8','B','I','M'), OSTYPE('k','i','n','d'), INT32LE(0), INT32LE(4), OSTYPE('8','B','F','M'),
	OSTYPE('8','B','I','M'), OSTYPE('n','a','m','e'), INT32LE(0), INT32LE(7), 6, 'I','n','v','e','r','t', 0,
	OSTYPE('8','B','I','M'), OSTYPE('c','a','t','g'), INT32LE(0), INT32LE(9), 8, 'S','t','a','n','d','-','i','n', 0, 0, 0,
	OSTYPE('8','B','I','M'), OSTYPE('8','6','6','4'), INT32LE(0), INT32LE(11), 'P','l','u','g','i','n','M','a','i','n', 0, 0
};

static void invert(FilterRecord *fr)
{
	int np = fr->outHiPlane - fr->outLoPlane + 1, w = (fr->outRect.right - fr->outRect.left) * np;
	for (int y = 0; y < fr->outRect.bottom - fr->outRect.top; y++)
		for (int x = 0; x < w; x++)
			fr->outData[y * fr->outRowBytes + x] = 255 - fr->inData[y * fr->inRowBytes + x];
}

/* asks for the band below the current one, or for nothing once the filter rectangle is done */
static void next(FilterRecord *fr)
{
	int16_t top = fr->outRect.bottom, bottom = top + BAND > fr->filterRect.bottom ? fr->filterRect.bottom : top + BAND;
	if (top >= fr->filterRect.bottom) top = bottom = 0;
	fr->outRect.top = top; fr->outRect.bottom = bottom;
	fr->outRect.left = top < bottom ? fr->filterRect.left : 0;
	fr->outRect.right = top < bottom ? fr->filterRect.right : 0;
	fr->inRect = fr->outRect;
}

void PluginMain(int16_t selector, FilterRecord *fr, intptr_t *data, int16_t *result)
{
	*result = 0;
	switch (selector) {
	case filterSelectorPrepare:
		fr->bufferSpace = 0;
		break;
	case filterSelectorStart:
		fr->inLoPlane = fr->outLoPlane = 0;
		fr->inHiPlane = fr->outHiPlane = 2;
		fr->outRect = fr->filterRect;
		fr->outRect.bottom = fr->filterRect.top;
		next(fr);
		break;
	case filterSelectorContinue:
		invert(fr);
		next(fr);
		if (fr->outRect.bottom > fr->outRect.top) {
			if ((*result = fr->advanceState()) != 0) return;
			invert(fr);
			next(fr);
		}
		break;
	}
}
