/* Part of the stand-ins for the maker's native engine DLLs, which can't be had: the one
 * alignment that hdrmerge.c, Alignment.c and Alignment_Sift.c include. Each image of a
 * bracket is compared with the first (shortest) exposure through bitmaps thresholded at the
 * quartiles, which hold across exposures, coarse to fine over a pyramid; the best translation
 * (and, where asked, rotation about the centre) is applied to its three planes in place,
 * 8-bit or 16-bit. The size stays; the uncovered border takes its nearest pixels.
 */
#include <math.h>
#include <stdlib.h>
#include <string.h>

typedef void (*Progress)(int percent);

/* One pyramid level: grey values 0..255; per pixel one bit for each of the lower quartile,
 * the median and the upper quartile: in bits whether it lies above it, in mask whether it
 * lies far enough from it to count. */
typedef struct
{
    int w, h;
    unsigned char *grey, *bits, *mask;
} Level;

/* The grey of an image of three planes blue, green, red; 16-bit samples are linear and are
 * brought to a gamma of 2.2 first. */
static unsigned char *greyOf(void *data, int w, int h, int bits)
{
    size_t plane = (size_t)w * h;
    unsigned char *grey = malloc(plane), lut[4096];
    if (grey == NULL)
        return NULL;
    for (int i = 0; bits == 16 && i < 4096; i++)
        lut[i] = (unsigned char)(255 * pow(i / 4095.0, 1 / 2.2) + 0.5);
    for (size_t i = 0; i < plane; i++)
    {
        if (bits == 8)
        {
            const unsigned char *d = data;
            grey[i] = (unsigned char)((19 * d[i] + 183 * d[plane + i] + 54 * d[2 * plane + i]) >> 8);
        }
        else
        {
            const unsigned short *d = data;
            grey[i] = lut[(19 * d[i] + 183 * d[plane + i] + 54 * d[2 * plane + i]) >> 12];
        }
    }
    return grey;
}

static void freeLevels(Level *lv, int count)
{
    for (int l = 0; l < count; l++)
    {
        free(lv[l].grey);
        free(lv[l].bits);
        free(lv[l].mask);
    }
}

/* Halves the grey count-1 times (no level under 16 pixels a side) and thresholds each level;
 * gives the number of levels made, 0 when memory ran out. Takes grey over. */
static int buildLevels(Level *lv, int count, unsigned char *grey, int w, int h)
{
    memset(lv, 0, count * sizeof(Level));
    int made = 0;
    for (int l = 0; l < count && grey; l++)
    {
        lv[l].w = w;
        lv[l].h = h;
        lv[l].grey = grey;
        made = l + 1;
        size_t n = (size_t)w * h, hist[256] = {0}, below = 0;
        for (size_t i = 0; i < n; i++)
            hist[grey[i]]++;
        int quartile[3], q = 0;
        for (int v = 0; v < 256 && q < 3; v++)
            for (below += hist[v]; q < 3 && below >= n * (q + 1) / 4; q++)
                quartile[q] = v;
        lv[l].bits = malloc(n);
        lv[l].mask = malloc(n);
        if (lv[l].bits == NULL || lv[l].mask == NULL)
            break;
        for (size_t i = 0; i < n; i++)
        {
            lv[l].bits[i] = lv[l].mask[i] = 0;
            for (q = 0; q < 3; q++)
            {
                lv[l].bits[i] |= (grey[i] > quartile[q]) << q;
                lv[l].mask[i] |= (abs(grey[i] - quartile[q]) > 4) << q;
            }
        }
        if (l + 1 == count || w / 2 < 16 || h / 2 < 16)
            return made;
        const unsigned char *g = grey;
        int pw = w;
        w /= 2;
        h /= 2;
        grey = malloc((size_t)w * h);
        for (int y = 0; grey && y < h; y++)
            for (int x = 0; x < w; x++)
            {
                const unsigned char *s = g + (size_t)2 * y * pw + 2 * x;
                grey[(size_t)y * w + x] = (unsigned char)((s[0] + s[1] + s[pw] + s[pw + 1] + 2) / 4);
            }
    }
    freeLevels(lv, made);
    return 0;
}

/* Where the pixel p of the reference lies in the moving image: turned by angle (cosine c,
 * sine s) about the centre, then moved by dx, dy. */
static void mapPixel(int x, int y, int w, int h, int dx, int dy, double c, double s, int *qx, int *qy)
{
    double fx = x - w / 2.0, fy = y - h / 2.0;
    *qx = (int)floor(w / 2.0 + c * fx - s * fy + dx + 0.5);
    *qy = (int)floor(h / 2.0 + s * fx + c * fy + dy + 0.5);
}

/* The share of the reference's pixels within the moving image whose bitmaps disagree where
 * both masks count. */
static double mismatch(const Level *a, const Level *b, int dx, int dy, double angle)
{
    double c = cos(angle), s = sin(angle);
    size_t inside = 0, wrong = 0;
    for (int y = 0; y < a->h; y++)
        for (int x = 0; x < a->w; x++)
        {
            int qx, qy;
            mapPixel(x, y, a->w, a->h, dx, dy, c, s, &qx, &qy);
            if (qx < 0 || qy < 0 || qx >= b->w || qy >= b->h)
                continue;
            size_t i = (size_t)y * a->w + x, j = (size_t)qy * b->w + qx;
            inside++;
            wrong += __builtin_popcount((a->bits[i] ^ b->bits[j]) & a->mask[i] & b->mask[j]);
        }
    return inside ? (double)wrong / inside : 1;
}

/* Coarse to fine: two pixels either way at the coarsest level, one at each finer one, which
 * doubles the shift found. The turns are tried at the finest level no wider than 1024. */
static void search(const Level *ref, const Level *mov, int count, int rotSteps, float rotStep, int *dx, int *dy,
                   double *angle)
{
    int x = 0, y = 0, rotLevel = 0;
    double a = 0;
    while (rotLevel + 1 < count && ref[rotLevel].w > 1024)
        rotLevel++;
    for (int l = count - 1; l >= 0; l--)
    {
        int r = l == count - 1 ? 2 : 1, turns = l == rotLevel ? rotSteps : 0, bx = x, by = y;
        double ba = a, best = mismatch(&ref[l], &mov[l], x, y, a);
        for (int t = -turns; t <= turns; t++)
            for (int j = -r; j <= r; j++)
                for (int i = -r; i <= r; i++)
                {
                    if (t == 0 && i == 0 && j == 0)
                        continue;
                    double at = a + t * rotStep * M_PI / 180, e = mismatch(&ref[l], &mov[l], x + i, y + j, at);
                    if (e < best - 1e-9)
                    {
                        best = e;
                        bx = x + i;
                        by = y + j;
                        ba = at;
                    }
                }
        x = l > 0 ? 2 * bx : bx;
        y = l > 0 ? 2 * by : by;
        a = ba;
    }
    *dx = x;
    *dy = y;
    *angle = a;
}

/* Moves the three planes in place so that they lie over the reference. */
static int moveImage(void *data, int w, int h, int bits, int dx, int dy, double angle)
{
    size_t plane = (size_t)w * h, size = bits == 8 ? 1 : 2;
    double c = cos(angle), s = sin(angle);
    if (dx == 0 && dy == 0 && angle == 0)
        return 1;
    unsigned char *tmp = malloc(plane * size);
    if (tmp == NULL)
        return 0;
    for (int p = 0; p < 3; p++)
    {
        unsigned char *dst = (unsigned char *)data + p * plane * size;
        memcpy(tmp, dst, plane * size);
        for (int y = 0; y < h; y++)
            for (int x = 0; x < w; x++)
            {
                int qx, qy;
                mapPixel(x, y, w, h, dx, dy, c, s, &qx, &qy);
                qx = qx < 0 ? 0 : (qx >= w ? w - 1 : qx);
                qy = qy < 0 ? 0 : (qy >= h ? h - 1 : qy);
                memcpy(dst + ((size_t)y * w + x) * size, tmp + ((size_t)qy * w + qx) * size, size);
            }
    }
    free(tmp);
    return 1;
}

/* Aligns the n images (ordered by exposure) to the first one over levels pyramid levels;
 * rotSteps steps of rotStep degrees either way are tried when rotSteps is above 0. Gives 0
 * when memory ran out. */
static int alignImages(void **data, int w, int h, int bits, int n, int levels, int rotSteps, float rotStep,
                       Progress prog)
{
    int count = levels < 1 ? 1 : levels, ok = 1;
    Level ref[count], mov[count];
    if (prog)
        prog(0);
    int refCount = buildLevels(ref, count, greyOf(data[0], w, h, bits), w, h);
    for (int i = 1; i < n && refCount > 0 && ok; i++)
    {
        int dx, dy;
        double angle;
        int movCount = buildLevels(mov, refCount, greyOf(data[i], w, h, bits), w, h);
        ok = movCount == refCount;
        if (ok)
        {
            search(ref, mov, refCount, rotSteps, rotStep, &dx, &dy, &angle);
            ok = moveImage(data[i], w, h, bits, dx, dy, angle);
        }
        freeLevels(mov, movCount);
        if (prog)
            prog(100 * (i + 1) / n);
    }
    freeLevels(ref, refCount);
    if (prog)
        prog(100);
    return ok && refCount > 0;
}
