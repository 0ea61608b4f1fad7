/* Stand-in for the maker's native tone mapper Xxx6000.dll, which can't be had.
 * Written from the calls in AlgorithmImpl.tonemap. Every method gets one simple global
 * curve: exposure from lumoffset, compression by intensity, fill light by light, and the
 * colour ratios raised to gamma; written as 24-bit BGR rows with the line padding.
 */
#include <math.h>
#include <stdio.h>
#include <stdlib.h>

typedef void (*Progress)(int percent);

/* NativeTmoParam, in the order of the C# struct. data holds the blue, green and red
 * planes relative to lum; lumout gets the tone-mapped luminance 0..255. */
typedef struct
{
    int w, h;
    float *data, *lum, *lumout;
    float lumMax, lumMin, intensity, lumoffset, gamma, light;
    unsigned char *res_data;
    int lineOffset;
    float *sRGB, *sRGBinv, *sRGBLOG, *EXP_LUT, *POW8_LUT;
} NativeTmoParam;

static float clamp01(float v)
{
    return v < 0 ? 0 : (v > 1 ? 1 : v);
}

/* sRGB holds 4096 steps of linear 0..1. */
static float encode(const NativeTmoParam *p, float v)
{
    if (p->sRGB)
        return p->sRGB[(int)(v * 4095.0f + 0.5f)];
    return v <= 0.0031308f ? 12.92f * v : 1.055f * powf(v, 1 / 2.4f) - 0.055f;
}

static unsigned char toByte(float v)
{
    return (unsigned char)(clamp01(v) * 255.0f + 0.5f);
}

/* An image held on disk (data is null) is read from dir: the planes blue, green, red and
 * luminance, one after another. */
static float *readCache(const char *dir, size_t plane)
{
    FILE *f = dir && *dir ? fopen(dir, "rb") : NULL;
    float *all = f ? malloc(4 * plane * sizeof(float)) : NULL;
    if (all && fread(all, sizeof(float), 4 * plane, f) != 4 * plane)
    {
        free(all);
        all = NULL;
    }
    if (f)
        fclose(f);
    return all;
}

void XDll(NativeTmoParam *p, Progress prog, const char *dir)
{
    int w = p->w, h = p->h;
    size_t plane = (size_t)w * h;
    float *cache = NULL;
    const float *data = p->data, *lum = p->lum;
    if (data == NULL)
    {
        cache = readCache(dir, plane);
        if (cache == NULL)
            return;
        data = cache;
        lum = cache + 3 * plane;
    }
    float lumMax = p->lumMax;
    if (!(lumMax > 0))
        for (size_t i = 0; i < plane; i++)
            if (lum[i] > lumMax)
                lumMax = lum[i];
    float scale = 0.18f / exp2f(p->lumoffset);
    float white = lumMax * scale;
    float white2 = white > 1 ? white * white : 1;
    float k = clamp01(p->intensity);
    float fill = 1.0f - 0.5f * clamp01(p->light);
    unsigned char *out = p->res_data;
    for (int y = 0; y < h; y++)
    {
        for (int x = 0; x < w; x++)
        {
            size_t i = (size_t)y * w + x;
            float Ls = lum[i] * scale;
            float Lc = Ls * (1 + Ls / white2) / (1 + Ls);
            float Ld = powf(clamp01(k * Lc + (1 - k) * (Ls > 1 ? 1 : Ls)), fill);
            float D = encode(p, Ld);
            if (p->lumout)
                p->lumout[i] = D * 255.0f;
            for (int c = 0; c < 3; c++)
                *out++ = toByte(D * powf(data[c * plane + i], p->gamma));
        }
        out += p->lineOffset;
        if (prog && (y % 64 == 0 || y == h - 1))
            prog((int)(100L * (y + 1) / h));
    }
    free(cache);
}
