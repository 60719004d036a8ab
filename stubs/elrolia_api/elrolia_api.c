/*
 * elrolia_api.c: a stand-in for the card reader's native library (elrolia_api.dll, loaded by
 * Mono as libelrolia_api.so). The reader itself is a USB device that can't be had here, so this
 * plain C file answers the 43 calls that src/Classes/ElroliaApiWrapper.cs imports. It keeps the
 * reader's settings and one card in small text files (key=value, hex) in the folder named by
 * the environment variable READER_SIM_DIR:
 *
 *   present     exists => the reader is plugged in; otherwise every int call returns -2
 *   reader.txt  the working settings, rewritten by every cfg_set_*
 *   flash.txt   the saved settings, written by cfg_save_conf, loaded by elrolia_attach
 *   card.txt    at most one HF card: "type=" and optionally "uid="; the library fills in the
 *               rest and writes the whole card back after every change (temp file + rename)
 *   lf.txt      10 hex digits => one Em-Marine LF card
 *   calls.log   one line per call: name(args) -> rc [: output]
 *
 * Without READER_SIM_DIR the reader is present, everything stays in memory and there is no card.
 * Authentication compares keys; reads and writes do not check that one took place.
 *
 * Build: gcc -shared -fPIC -O2 -o libelrolia_api.so elrolia_api.c -lpthread
 */
#define _GNU_SOURCE
#include <ctype.h>
#include <limits.h>
#include <pthread.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

typedef uint8_t u8;
typedef uint16_t u16;
typedef int16_t i16;
typedef uint32_t u32;

/* Return codes; card-level answers are positive. */
#define OK 0
#define ERR (-1)
#define ABSENT (-2)
#define PARAM (-3)
#define NORC INT_MIN /* "no return value" for the log */

/* Enum values shared with src/Classes/Enums.cs. Key B is (kt & 1). */
enum { CFG_OUT_LF, CFG_OUT_HF4, CFG_OUT_HF7 };
enum { CFG_KEY_CRYPTO1, CFG_KEY_AES };
enum { CPS_SM_RAW, CPS_SM_MAC };

/* ------------------------------------------------------------------ reader settings */

typedef struct { int kt, blk, dlen; u8 key[16]; } rkey_t;

typedef struct {
    u8 visual[24];              /* sounds HF, LF, power-on, error; colours HF, LF, wait, error */
    char grp[3][64], fmt[3][64]; /* per CFG_OUT_*: byte order and template, NUL-padded */
    rkey_t key[2];              /* per CFG_KEY_*: 6 key bytes for Crypto1, 16 for AES */
    int protect;
} settings_t;

static const char *mode_name[3] = { "lf", "hf4", "hf7" };
static const char *ct_name[2] = { "crypto1", "aes" };
static const int ct_len[2] = { 6, 16 };

/* ------------------------------------------------------------------ card */

enum { F_NONE, F_UL, F_CLS, F_MFP, F_CPS };
#define MAXEF 8
#define MAXATTR 16
#define EFSIZE 4096
#define NKEYS 8
#define NPKEYS 84 /* Plus keys 0x4000..0x404F and 0x9000..0x9003 */

typedef struct { int used; u16 fid, size; u8 data[EFSIZE]; } ef_t;
typedef struct { int used, fid, len; u16 smr; u8 art[9]; } attr_t; /* fid -1 = the DF itself */
typedef struct {
    int exists, namelen, nkeys;
    u8 name[16], key[NKEYS + 1][16];
    ef_t ef[MAXEF];
    attr_t attr[MAXATTR];
} df_t;

typedef struct {
    int preset, fam;
    u16 atqa;
    u8 sak, uid[10], ats[60];
    int uidlen, atslen, nblk, sl, encrypted;
    u8 blk[256][16], page[16][4], pkey[NPKEYS][16];
    df_t df[2]; /* 0 = MF, 1 = the one ADF */
} card_t;

static const struct preset {
    const char *name;
    int fam;
    u16 atqa;
    u8 sak;
    int nblk;
    const char *uid, *ats;
} presets[] = {
    { "ul", F_UL, 0x0044, 0x00, 0, "04112233445566", "" },
    { "classic1k", F_CLS, 0x0004, 0x08, 64, "A1B2C3D4", "" },
    { "classic4k", F_CLS, 0x0002, 0x18, 256, "A1B2C3D4", "" },
    { "mfp_s", F_MFP, 0x0044, 0x20, 256, "04A1B2C3D4E501", "0C75778002C1052F2F0035C7" },
    { "mfp_x", F_MFP, 0x0044, 0x20, 256, "04A1B2C3D4E502", "0C75778002C1052F2F01BCD6" },
    { "mfp_se", F_MFP, 0x0044, 0x20, 256, "04A1B2C3D4E503", "0C75778002C1052F2F0000C1" },
    { "mfp_master", F_MFP, 0x0044, 0x20, 256, "04A1B2C3D4E504", "0E75778002C10521300077C1ECCF" },
    { "cipurse", F_CPS, 0x0044, 0x20, 0, "04A1B2C3D4E505", "0C787360007743324C010100" },
    { "cipurse_master", F_CPS, 0x0044, 0x20, 0, "04A1B2C3D4E506", "0C787360007743324C010100" },
};
#define NPRESETS ((int)(sizeof presets / sizeof presets[0]))
#define ADF_NAME "F0454E54455243414D"

/* ------------------------------------------------------------------ state */

static pthread_mutex_t mu = PTHREAD_MUTEX_INITIALIZER;
static int inited;
static const char *dir;           /* READER_SIM_DIR, NULL = memory only */
static char dir_seen[PATH_MAX];   /* the folder the state was loaded from; a new one reloads it */
static settings_t ram, flash;
static int extctl;
static card_t card, tmpcard;
static struct stat card_st;       /* card.txt as last read or written */
static int cur_df, cur_ef = -1;   /* Cipurse selection */
static int attr_fid = -1;         /* file named by the last select, target of cps_write_attr */
static char outsfx[2 * EFSIZE + 8];

/* ------------------------------------------------------------------ text helpers */

static const char *hx(const u8 *p, int n) /* hex string in one of 6 rotating buffers */
{
    static char buf[6][2 * EFSIZE + 1];
    static int i;
    char *o = buf[i++ % 6], *q = o;
    if (!p) return "null";
    if (n > EFSIZE) n = EFSIZE;
    while (n-- > 0) q += sprintf(q, "%02X", *p++);
    *q = 0;
    return o;
}

static const char *esc(const char *s) /* string with \ and non-printables as \xHH */
{
    static char buf[4][64 * 4 + 1];
    static int i;
    char *o = buf[i++ % 4], *q = o;
    for (; *s; s++)
        if ((u8)*s < 0x20 || (u8)*s >= 0x7F || *s == '\\') q += sprintf(q, "\\x%02X", (u8)*s);
        else *q++ = *s;
    *q = 0;
    return o;
}

static void unesc(const char *s, char *out) /* inverse of esc, at most 62 chars, NUL-padded */
{
    int n = 0;
    unsigned v;
    memset(out, 0, 64);
    for (; *s && n < 62; s++) {
        if (s[0] == '\\' && s[1] == 'x' && sscanf(s + 2, "%2x", &v) == 1) { out[n++] = v; s += 3; }
        else out[n++] = *s;
    }
}

static int unhex(const char *s, u8 *out, int max) /* -> byte count; -1 if bad or too long */
{
    int n = 0, hi = -1, v;
    for (; *s && *s != '#'; s++) {
        if (*s == ' ' || *s == '\t') continue;
        if (!isxdigit((u8)*s)) return -1;
        v = isdigit((u8)*s) ? *s - '0' : toupper((u8)*s) - 'A' + 10;
        if (hi < 0) hi = v;
        else if (n >= max) return -1;
        else { out[n++] = hi << 4 | v; hi = -1; }
    }
    return hi < 0 ? n : -1;
}

static char *word(char *v) /* trim blanks, cut an inline # comment */
{
    char *e;
    v[strcspn(v, "#")] = 0;
    while (isspace((u8)*v)) v++;
    for (e = v + strlen(v); e > v && isspace((u8)e[-1]);) *--e = 0;
    return v;
}

typedef void (*kv_fn)(void *ctx, int pass, char *key, char *val);

static void each_kv(const char *text, int pass, kv_fn fn, void *ctx)
{
    char *s = strdup(text), *sv = NULL, *ln, *eq, *e;
    for (ln = strtok_r(s, "\n", &sv); ln; ln = strtok_r(NULL, "\n", &sv)) {
        ln[strcspn(ln, "\r")] = 0;
        while (*ln == ' ' || *ln == '\t') ln++;
        if (*ln == '#' || !(eq = strchr(ln, '='))) continue;
        *eq = 0;
        for (e = eq; e > ln && isspace((u8)e[-1]);) *--e = 0;
        fn(ctx, pass, ln, eq + 1);
    }
    free(s);
}

/* ------------------------------------------------------------------ files */

static char *mkpath(char *buf, const char *name)
{
    snprintf(buf, PATH_MAX, "%s/%s", dir, name);
    return buf;
}

static char *slurp(const char *name)
{
    char p[PATH_MAX], *s;
    FILE *f;
    long n;
    if (!dir || !(f = fopen(mkpath(p, name), "rb"))) return NULL;
    fseek(f, 0, SEEK_END);
    n = ftell(f);
    rewind(f);
    s = malloc(n + 1);
    n = fread(s, 1, n, f);
    s[n] = 0;
    fclose(f);
    return s;
}

static void put_file(const char *name, const char *text, size_t len, struct stat *st)
{
    char p[PATH_MAX], tmp[PATH_MAX + 16];
    FILE *f;
    if (!dir) return;
    mkpath(p, name);
    snprintf(tmp, sizeof tmp, "%s.tmp%d", p, (int)getpid());
    if (!(f = fopen(tmp, "wb"))) return;
    fwrite(text, 1, len, f);
    if (fclose(f) == 0 && rename(tmp, p) == 0 && st) stat(p, st);
}

static int present(void)
{
    char p[PATH_MAX];
    return !dir || access(mkpath(p, "present"), F_OK) == 0;
}

/* ------------------------------------------------------------------ settings files */

static void settings_default(settings_t *s)
{
    static const u8 v[24] = { 100, 10, 1, 100, 10, 1, 100, 20, 1, 100, 30, 2,
                              0, 255, 0, 0, 0, 255, 64, 64, 64, 255, 0, 0 };
    memset(s, 0, sizeof *s);
    memcpy(s->visual, v, 24);
    strcpy(s->grp[CFG_OUT_HF4], "0123");
    strcpy(s->fmt[CFG_OUT_HF4], "%8X");
    strcpy(s->grp[CFG_OUT_HF7], "0123456");
    strcpy(s->fmt[CFG_OUT_HF7], "%14X");
    strcpy(s->grp[CFG_OUT_LF], "2 34");
    strcpy(s->fmt[CFG_OUT_LF], "%3u,%5u");
    memset(s->key[CFG_KEY_CRYPTO1].key, 0xFF, 6);
}

static void settings_kv(void *ctx, int pass, char *k, char *v)
{
    settings_t *s = ctx;
    char n[64];
    u8 b[24];
    int i;
    (void)pass;
    if (!strcmp(k, "visual") && unhex(v, b, 24) == 24) memcpy(s->visual, b, 24);
    if (!strcmp(k, "protect")) s->protect = atoi(v);
    for (i = 0; i < 3; i++) {
        snprintf(n, sizeof n, "format.%s.order", mode_name[i]);
        if (!strcmp(k, n)) unesc(v, s->grp[i]);
        snprintf(n, sizeof n, "format.%s.template", mode_name[i]);
        if (!strcmp(k, n)) unesc(v, s->fmt[i]);
    }
    for (i = 0; i < 2; i++) {
        rkey_t *r = &s->key[i];
        snprintf(n, sizeof n, "key.%s", ct_name[i]);
        if (!strcmp(k, n) && unhex(v, b, 16) == ct_len[i]) memcpy(r->key, b, ct_len[i]);
        if (!strncmp(k, n, strlen(n)) && k[strlen(n)] == '.') {
            char *f = k + strlen(n) + 1;
            if (!strcmp(f, "type")) r->kt = atoi(v);
            if (!strcmp(f, "block")) r->blk = atoi(v);
            if (!strcmp(f, "dlen")) r->dlen = atoi(v);
        }
    }
}

static int settings_load(const char *name, settings_t *s)
{
    char *text = slurp(name);
    if (!text) return -1;
    settings_default(s);
    each_kv(text, 0, settings_kv, s);
    free(text);
    return 0;
}

static void settings_save(const char *name, const settings_t *s)
{
    char *buf = NULL;
    size_t len = 0;
    FILE *f;
    const u8 *v = s->visual;
    int i;
    if (!dir) return;
    f = open_memstream(&buf, &len);
    fprintf(f, "# sound (volume, length/10ms, repeat): HF LF power-on error;"
               " colour (R G B): HF LF wait error\n");
    fprintf(f, "visual=");
    for (i = 0; i < 24; i += 3) fprintf(f, "%s%s", i ? " " : "", hx(v + i, 3));
    fprintf(f, "\n");
    for (i = 0; i < 3; i++)
        fprintf(f, "format.%s.order=%s\nformat.%s.template=%s\n", mode_name[i], esc(s->grp[i]),
                mode_name[i], esc(s->fmt[i]));
    for (i = 0; i < 2; i++)
        fprintf(f, "key.%s=%s\nkey.%s.type=%d\nkey.%s.block=%d\nkey.%s.dlen=%d\n", ct_name[i],
                hx(s->key[i].key, ct_len[i]), ct_name[i], s->key[i].kt, ct_name[i], s->key[i].blk,
                ct_name[i], s->key[i].dlen);
    fprintf(f, "protect=%d\n", s->protect);
    fclose(f);
    put_file(name, buf, len, NULL);
    free(buf);
}

/* ------------------------------------------------------------------ card files */

static int is_trailer(int b) { return b < 128 ? (b & 3) == 3 : ((b - 128) & 15) == 15; }
static int trailer_of(int b) { return b < 128 ? (b | 3) : (b | 15); }
static int pkey_idx(unsigned a) /* Plus key address -> index into pkey[], or -1 */
{
    if (a >= 0x4000 && a < 0x4050) return a - 0x4000;
    return a >= 0x9000 && a <= 0x9003 ? 80 + (int)a - 0x9000 : -1;
}
static unsigned pkey_addr(int i) { return i < 80 ? 0x4000 + i : 0x9000 + i - 80; }

static int ef_find(const df_t *d, int fid)
{
    int i;
    for (i = 0; i < MAXEF; i++)
        if (d->ef[i].used && d->ef[i].fid == fid) return i;
    return -1;
}

static ef_t *ef_new(df_t *d, u16 fid, u16 size) /* NULL if no free slot */
{
    int i = ef_find(d, fid);
    if (i < 0)
        for (i = 0; i < MAXEF && d->ef[i].used; i++);
    if (i >= MAXEF || size > EFSIZE) return NULL;
    memset(&d->ef[i], 0, sizeof d->ef[i]);
    d->ef[i].used = 1;
    d->ef[i].fid = fid;
    d->ef[i].size = size;
    return &d->ef[i];
}

static void df_new(df_t *d, const u8 *name, int namelen, int nkeys)
{
    memset(d, 0, sizeof *d);
    d->exists = 1;
    d->namelen = namelen;
    if (namelen) memcpy(d->name, name, namelen);
    d->nkeys = nkeys;
    memset(d->key, 0x73, sizeof d->key);
}

static int attr_set(df_t *d, int fid, u16 smr, const u8 *art, int len) /* 0 or -1 if full */
{
    int i, f = -1;
    for (i = 0; i < MAXATTR; i++) {
        if (d->attr[i].used && d->attr[i].fid == fid) { f = i; break; }
        if (!d->attr[i].used && f < 0) f = i;
    }
    if (f < 0) return -1;
    d->attr[f].used = 1;
    d->attr[f].fid = fid;
    d->attr[f].smr = smr;
    d->attr[f].len = len > 9 ? 9 : len;
    memcpy(d->attr[f].art, art, d->attr[f].len);
    return 0;
}

static void card_blank(card_t *c) /* content of a new card of this type and UID */
{
    static const u8 trailer[16] = { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x07, 0x80, 0x69,
                                    0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
    u8 *u = c->uid, name[16];
    int i, bcc = 0;
    memset(c->blk, 0, sizeof c->blk);
    memset(c->page, 0, sizeof c->page);
    memset(c->df, 0, sizeof c->df);
    for (i = 0; i < c->uidlen; i++) bcc ^= u[i];
    if (c->fam == F_CLS || c->fam == F_MFP) {
        for (i = 0; i < c->nblk; i++)
            if (is_trailer(i)) memcpy(c->blk[i], trailer, 16);
        memcpy(c->blk[0], u, c->uidlen); /* UID, BCC, SAK, ATQA */
        c->blk[0][c->uidlen] = bcc;
        c->blk[0][c->uidlen + 1] = c->sak;
        c->blk[0][c->uidlen + 2] = c->atqa & 0xFF;
        c->blk[0][c->uidlen + 3] = c->atqa >> 8;
        for (i = 0; i < NPKEYS; i++)
            memset(c->pkey[i], i < 80 && !strcmp(presets[c->preset].name, "mfp_master") ? 0x73 : 0xFF, 16);
    }
    if (c->fam == F_UL) { /* pages 0-2: UID0-2 BCC0 | UID3-6 | BCC1 internal lock lock */
        u8 t[10] = { 0 };
        memcpy(t, u, c->uidlen);
        c->page[0][0] = t[0], c->page[0][1] = t[1], c->page[0][2] = t[2];
        c->page[0][3] = 0x88 ^ t[0] ^ t[1] ^ t[2];
        memcpy(c->page[1], t + 3, 4);
        c->page[2][0] = t[3] ^ t[4] ^ t[5] ^ t[6];
        c->page[2][1] = 0x48;
    }
    if (c->fam == F_CPS) {
        df_new(&c->df[0], NULL, 0, 1);
        if (!strcmp(presets[c->preset].name, "cipurse_master")) {
            df_new(&c->df[1], name, unhex(ADF_NAME, name, 16), 2);
            ef_new(&c->df[1], 0xECCF, 256);
        }
    }
}

static void card_kv(void *ctx, int pass, char *k, char *v)
{
    static u8 b[EFSIZE];
    card_t *c = ctx;
    char kind[8], dn[8], *e;
    int n, i;
    unsigned long a;
    if (pass == 0) { /* type only */
        if (!strcmp(k, "type"))
            for (i = 0, v = word(v); i < NPRESETS; i++)
                if (!strcmp(v, presets[i].name)) c->preset = i;
        return;
    }
    if (pass == 1) { /* identity and level, before the content is laid out */
        if (!strcmp(k, "uid") && (n = unhex(v, b, EFSIZE)) > 0) /* longer UIDs are cut to 10 */
            memcpy(c->uid, b, c->uidlen = n > 10 ? 10 : n);
        if (!strcmp(k, "atqa") && unhex(v, b, 2) == 2) c->atqa = b[0] << 8 | b[1];
        if (!strcmp(k, "sak") && unhex(v, b, 1) == 1) c->sak = b[0];
        if (!strcmp(k, "ats") && (n = unhex(v, b, 60)) >= 0) {
            memset(c->ats, 0, 60);
            memcpy(c->ats, b, c->atslen = n);
        }
        if (!strcmp(k, "sl")) c->sl = atoi(v) == 3 ? 3 : 0;
        if (!strcmp(k, "encrypted")) c->encrypted = atoi(v) != 0;
        return;
    }
    if (k[0] && k[1] == '.' && strchr("bpk", k[0])) { /* b.<n>, p.<n>, k.<hhhh> */
        a = strtoul(k + 2, &e, k[0] == 'k' ? 16 : 10);
        n = unhex(v, b, 16);
        if (*e || k[2] == 0 || n < 0) return;
        if (k[0] == 'b' && a < (unsigned long)c->nblk && n == 16) memcpy(c->blk[a], b, 16);
        if (k[0] == 'p' && c->fam == F_UL && a < 16 && n == 4) memcpy(c->page[a], b, 4);
        if (k[0] == 'k' && c->fam == F_MFP && pkey_idx(a) >= 0 && n == 16)
            memcpy(c->pkey[pkey_idx(a)], b, 16);
        return;
    }
    if (c->fam != F_CPS) return;
    if (!strcmp(k, "c.adf")) {
        if ((n = unhex(v, b, 16)) > 0 && !c->df[1].exists) df_new(&c->df[1], b, n, 1);
        else if (n > 0) memcpy(c->df[1].name, b, c->df[1].namelen = n);
        return;
    }
    if (sscanf(k, "c.%7[a-z].%7[a-z]%n", kind, dn, &n) < 2 || (strcmp(dn, "mf") && strcmp(dn, "adf")))
        return;
    df_t *d = &c->df[dn[0] == 'a'];
    if (d == &c->df[1] && !d->exists) { /* ADF lines without c.adf: default name */
        u8 name[16];
        df_new(d, name, unhex(ADF_NAME, name, 16), 1);
    }
    k += n;
    a = *k == '.' ? strtoul(k + 1, &e, !strcmp(kind, "key") ? 10 : 16) : ULONG_MAX;
    if (*k == '.' && (*e || !k[1])) return;
    if (!strcmp(kind, "key") && a >= 1 && a <= NKEYS && unhex(v, b, 16) == 16) {
        memcpy(d->key[a], b, 16);
        if ((int)a > d->nkeys) d->nkeys = a;
    }
    if (!strcmp(kind, "ef") && a <= 0xFFFF && (n = unhex(v, b, EFSIZE)) >= 0) {
        ef_t *f = ef_new(d, a, n);
        if (f) memcpy(f->data, b, n);
    }
    if (!strcmp(kind, "attr") && (a <= 0xFFFF || !*k)) {
        unsigned long smr = strtoul(v, &e, 16);
        if (*e == ':' && (n = unhex(e + 1, b, 9)) >= 0) attr_set(d, *k ? (int)a : -1, smr, b, n);
    }
}

static int card_parse(card_t *c, const char *text) /* 0, or -1 without a known type */
{
    const struct preset *p;
    memset(c, 0, sizeof *c);
    c->preset = -1;
    each_kv(text, 0, card_kv, c);
    if (c->preset < 0) return -1;
    p = &presets[c->preset];
    c->fam = p->fam;
    c->atqa = p->atqa;
    c->sak = p->sak;
    c->nblk = p->nblk;
    c->uidlen = unhex(p->uid, c->uid, 10);
    c->atslen = unhex(p->ats, c->ats, 60);
    c->sl = !strcmp(p->name, "mfp_master") ? 3 : 0;
    each_kv(text, 1, card_kv, c);
    card_blank(c);
    each_kv(text, 2, card_kv, c);
    return 0;
}

static char *card_text(const card_t *c, size_t *len)
{
    char *buf = NULL;
    FILE *f = open_memstream(&buf, len);
    int i, j, d;
    fprintf(f, "type=%s\nuid=%s\natqa=%04X\nsak=%02X\n", presets[c->preset].name, hx(c->uid, c->uidlen),
            c->atqa, c->sak);
    if (c->atslen) fprintf(f, "ats=%s\n", hx(c->ats, c->atslen));
    if (c->fam == F_MFP) fprintf(f, "sl=%d\n", c->sl);
    if (c->fam == F_CPS) fprintf(f, "encrypted=%d\n", c->encrypted);
    for (i = 0; i < c->nblk; i++) fprintf(f, "b.%d=%s\n", i, hx(c->blk[i], 16));
    for (i = 0; i < 16 && c->fam == F_UL; i++) fprintf(f, "p.%d=%s\n", i, hx(c->page[i], 4));
    for (i = 0; i < NPKEYS && c->fam == F_MFP; i++)
        fprintf(f, "k.%04X=%s\n", pkey_addr(i), hx(c->pkey[i], 16));
    for (d = 0; d < 2 && c->fam == F_CPS; d++) {
        const df_t *x = &c->df[d];
        const char *dn = d ? "adf" : "mf";
        if (!x->exists) continue;
        if (d) fprintf(f, "c.adf=%s\n", hx(x->name, x->namelen));
        for (j = 1; j <= x->nkeys; j++) fprintf(f, "c.key.%s.%d=%s\n", dn, j, hx(x->key[j], 16));
        for (j = 0; j < MAXEF; j++)
            if (x->ef[j].used)
                fprintf(f, "c.ef.%s.%04X=%s\n", dn, x->ef[j].fid, hx(x->ef[j].data, x->ef[j].size));
        for (j = 0; j < MAXATTR; j++) {
            const attr_t *t = &x->attr[j];
            if (!t->used) continue;
            if (t->fid < 0) fprintf(f, "c.attr.%s=%04X:%s\n", dn, t->smr, hx(t->art, t->len));
            else fprintf(f, "c.attr.%s.%04X=%04X:%s\n", dn, t->fid, t->smr, hx(t->art, t->len));
        }
    }
    fclose(f);
    return buf;
}

static void card_save(void)
{
    size_t len;
    char *buf;
    if (!dir || !card.fam) return;
    buf = card_text(&card, &len);
    put_file("card.txt", buf, len, &card_st);
    free(buf);
}

static void card_refresh(void) /* (re)load card.txt when it changed; no file = no card */
{
    char p[PATH_MAX], *text, *buf;
    struct stat st;
    size_t len;
    if (!dir) return;
    if (stat(mkpath(p, "card.txt"), &st) != 0) {
        card.fam = F_NONE;
        memset(&card_st, 0, sizeof card_st);
        return;
    }
    if (st.st_ino == card_st.st_ino && st.st_size == card_st.st_size &&
        st.st_mtim.tv_sec == card_st.st_mtim.tv_sec && st.st_mtim.tv_nsec == card_st.st_mtim.tv_nsec)
        return;
    card_st = st;
    card.fam = F_NONE;
    cur_df = 0, cur_ef = -1, attr_fid = -1;
    if (!(text = slurp("card.txt"))) return;
    if (card_parse(&tmpcard, text) == 0) {
        card = tmpcard;
        buf = card_text(&card, &len);
        if (strcmp(buf, text)) put_file("card.txt", buf, len, &card_st);
        free(buf);
    }
    free(text);
}

static void card_record(u8 *r) /* atqa LE, sak, uid length, uid[10], ats[60] */
{
    memset(r, 0, 74);
    r[0] = card.atqa & 0xFF;
    r[1] = card.atqa >> 8;
    r[2] = card.sak;
    r[3] = card.uidlen;
    memcpy(r + 4, card.uid, card.uidlen);
    memcpy(r + 14, card.ats, 60);
}

/* ------------------------------------------------------------------ call frame */

static int enter(void) /* lock; OK if the reader is present, else ABSENT */
{
    const char *env = getenv("READER_SIM_DIR");
    pthread_mutex_lock(&mu);
    if (!inited || strcmp(env ? env : "", dir_seen)) {
        inited = 1;
        snprintf(dir_seen, sizeof dir_seen, "%s", env ? env : "");
        dir = *dir_seen ? dir_seen : NULL;
        memset(&card_st, 0, sizeof card_st);
        settings_default(&flash);
        settings_load("flash.txt", &flash);
        ram = flash;
        settings_load("reader.txt", &ram);
    }
    card_refresh();
    return present() ? OK : ABSENT;
}

static void out(const u8 *p, int n) { snprintf(outsfx, sizeof outsfx, " : %s", hx(p, n)); }

static int leave(int rc, const char *fmt, ...) /* log "call -> rc [: output]", unlock */
{
    char p[PATH_MAX];
    FILE *f;
    va_list ap;
    if (dir && (f = fopen(mkpath(p, "calls.log"), "a"))) {
        va_start(ap, fmt);
        vfprintf(f, fmt, ap);
        va_end(ap);
        if (rc != NORC) fprintf(f, rc > 0 ? " -> 0x%X" : " -> %d", rc);
        fprintf(f, "%s\n", outsfx);
        fclose(f);
    }
    outsfx[0] = 0;
    pthread_mutex_unlock(&mu);
    return rc;
}

static int need(int fam) { return card.fam == fam ? OK : ERR; }
static const char *sm(int t) { return t == CPS_SM_MAC ? "mac" : "raw"; }

/* ------------------------------------------------------------------ session and device */

int elrolia_attach(void)
{
    int rc = enter();
    if (!rc) { /* power-up: the working settings come from flash */
        settings_load("flash.txt", &flash);
        ram = flash;
        settings_save("reader.txt", &ram);
    }
    return leave(rc, "elrolia_attach()");
}

void elrolia_detach(void) { enter(); leave(NORC, "elrolia_detach()"); }

const char *elrolia_get_serial(void)
{
    const char *s = enter() ? "" : "SIM00000001";
    leave(NORC, "elrolia_get_serial() -> \"%s\"", s);
    return s;
}

const char *elrolia_get_dev_name(void)
{
    const char *s = enter() ? "" : "reader stand-in";
    leave(NORC, "elrolia_get_dev_name() -> \"%s\"", s);
    return s;
}

int32_t elrolia_get_dev_type(void) { return leave(enter(), "elrolia_get_dev_type()"); }

int rfcom_set_mode(int ext)
{
    int rc = enter();
    if (!rc) extctl = ext;
    return leave(rc, "rfcom_set_mode(%d)", ext);
}

/* ------------------------------------------------------------------ reader configuration */

int cfg_load_conf(int t)
{
    int rc = enter();
    if (!rc) {
        settings_load("flash.txt", &flash);
        ram = flash;
        settings_save("reader.txt", &ram);
    }
    return leave(rc, "cfg_load_conf(%d)", t);
}

int cfg_save_conf(void)
{
    int rc = enter();
    if (!rc) {
        flash = ram;
        settings_save("flash.txt", &flash);
    }
    return leave(rc, "cfg_save_conf()");
}

int cfg_beep(u8 vol, int dur, u8 rep) { return leave(enter(), "cfg_beep(%u,%d,%u)", vol, dur, rep); }

int cfg_led(u8 r, u8 g, u8 b, int msec) { return leave(enter(), "cfg_led(%u,%u,%u,%d)", r, g, b, msec); }

int cfg_get_beep_led(u8 *p)
{
    int rc = enter();
    if (!rc && !p) rc = PARAM;
    if (!rc) memcpy(p, ram.visual, 24), out(p, 24);
    return leave(rc, "cfg_get_beep_led()");
}

int cfg_set_beep_led(const u8 *p)
{
    int rc = enter();
    if (!rc && !p) rc = PARAM;
    if (!rc) memcpy(ram.visual, p, 24), settings_save("reader.txt", &ram);
    return leave(rc, "cfg_set_beep_led(%s)", hx(p, p ? 24 : 0));
}

int cfg_get_format(int md, u8 *grp, u8 *fmt)
{
    int rc = enter();
    if (!rc && (md < 0 || md > 2 || !grp || !fmt)) rc = PARAM;
    if (!rc) {
        memcpy(grp, ram.grp[md], 63);
        memcpy(fmt, ram.fmt[md], 63);
        snprintf(outsfx, sizeof outsfx, " : \"%s\",\"%s\"", esc(ram.grp[md]), esc(ram.fmt[md]));
    }
    return leave(rc, "cfg_get_format(%d)", md);
}

int cfg_set_format(int md, const u8 *grp, const u8 *fmt)
{
    int rc = enter();
    char g[64] = "", f[64] = "";
    if (grp) strncpy(g, (const char *)grp, 62); /* at most 62 chars, so the 63-byte reads end in NUL */
    if (fmt) strncpy(f, (const char *)fmt, 62);
    if (!rc && (md < 0 || md > 2 || !grp || !fmt)) rc = PARAM;
    if (!rc) {
        memcpy(ram.grp[md], g, 64);
        memcpy(ram.fmt[md], f, 64);
        settings_save("reader.txt", &ram);
    }
    return leave(rc, "cfg_set_format(%d,\"%s\",\"%s\")", md, esc(g), esc(f));
}

int cfg_set_key(int ct, int kt, u8 blk, u8 dlen, const u8 *key)
{
    int rc = enter();
    if (!rc && (ct < 0 || ct > 1 || !key)) rc = PARAM;
    if (!rc) {
        rkey_t *r = &ram.key[ct];
        r->kt = kt, r->blk = blk, r->dlen = dlen;
        memcpy(r->key, key, ct_len[ct]);
        settings_save("reader.txt", &ram);
    }
    return leave(rc, "cfg_set_key(%d,%d,%u,%u,%s)", ct, kt, blk, dlen,
                 hx(key, key && ct >= 0 && ct <= 1 ? ct_len[ct] : 0));
}

int cfg_set_protect(u8 pmode)
{
    int rc = enter();
    if (!rc) ram.protect = pmode, settings_save("reader.txt", &ram);
    return leave(rc, "cfg_set_protect(%u)", pmode);
}

int cfg_get_protect(u8 *pmode)
{
    int rc = enter();
    if (!rc && pmode) *pmode = ram.protect, snprintf(outsfx, sizeof outsfx, " : %d", ram.protect);
    if (!rc && !pmode) rc = PARAM;
    return leave(rc, "cfg_get_protect()");
}

/* ------------------------------------------------------------------ RF */

int rfcom_connect(u8 *rec)
{
    int rc = enter();
    if (!rc && !rec) rc = PARAM;
    if (!rc && !card.fam) rc = ERR;
    if (!rc) {
        card_record(rec);
        cur_df = 0, cur_ef = -1, attr_fid = -1;
        snprintf(outsfx, sizeof outsfx, " : %s uid=%s", presets[card.preset].name, hx(card.uid, card.uidlen));
    }
    return leave(rc, "rfcom_connect()");
}

int rfcom_select(u32 uidsz, const u8 *uid, u8 *rec)
{
    int rc = enter();
    if (!rc && (!card.fam || uidsz < 1 || uidsz > 10 || !uid || !rec || uidsz != (u32)card.uidlen ||
                memcmp(uid, card.uid, uidsz)))
        rc = ERR;
    if (!rc) card_record(rec);
    return leave(rc, "rfcom_select(%u,%s)", uidsz, hx(uid, uidsz <= 10 ? uidsz : 0));
}

int rfcom_disconnect(void) { return leave(enter(), "rfcom_disconnect()"); }

int rfcom_rf_off(void) { return leave(enter(), "rfcom_rf_off()"); }

int rfcom_set_L4(u8 *ats)
{
    int rc = enter();
    if (!rc && (!card.fam || card.sak != 0x20)) rc = ERR;
    if (!rc && !ats) rc = PARAM;
    if (!rc) memcpy(ats, card.ats, 60), out(card.ats, card.atslen);
    return leave(rc, "rfcom_set_L4()");
}

int rfcom_read_LF(u8 *uid)
{
    int rc = enter();
    char *t = rc ? NULL : slurp("lf.txt");
    u8 b[5];
    if (!rc) rc = t && unhex(word(t), b, 5) == 5 && uid ? OK : ERR;
    if (!rc) memcpy(uid, b, 5), out(b, 5);
    free(t);
    return leave(rc, "rfcom_read_LF()");
}

void rfcom_gen_shared(u8 *k_shared, u8 *k_public)
{
    u8 s[24], p[25];
    int i;
    if (enter() == OK && k_shared && k_public) { /* fixed values: nothing checks them */
        for (i = 0; i < 24; i++) s[i] = 0xA0 + i, p[i + 1] = 0x50 + i;
        p[0] = 0x02;
        memcpy(k_shared, s, 24);
        memcpy(k_public, p, 25);
        snprintf(outsfx, sizeof outsfx, " : shared=%s public=%s", hx(s, 24), hx(p, 25));
    }
    leave(NORC, "rfcom_gen_shared()");
}

/* ------------------------------------------------------------------ Mifare Classic, Plus, Ultralight */

int mf_auth_cls(u16 blk, int kt, const u8 *key)
{
    int rc = enter();
    if (!rc) rc = need(F_CLS);
    if (!rc && !key) rc = PARAM;
    if (!rc && (blk >= card.nblk || memcmp(card.blk[trailer_of(blk)] + ((kt & 1) ? 10 : 0), key, 6)))
        rc = ERR;
    return leave(rc, "mf_auth_cls(%u,%s,%s)", blk, (kt & 1) ? "B" : "A", hx(key, key ? 6 : 0));
}

int mf_auth_aes(u16 key_no, const u8 *key)
{
    int rc = enter(), i = pkey_idx(key_no);
    if (!rc) rc = need(F_MFP);
    if (!rc && !key) rc = PARAM;
    if (!rc && (card.sl != 3 || i < 0 || memcmp(card.pkey[i], key, 16))) rc = 0x06;
    return leave(rc, "mf_auth_aes(0x%04X,%s)", key_no, hx(key, key ? 16 : 0));
}

int mf_read_block(u16 blk, u8 *data)
{
    int rc = enter();
    if (!rc && !(card.fam == F_CLS || (card.fam == F_MFP && card.sl == 3))) rc = ERR;
    if (!rc && blk >= card.nblk) rc = ERR;
    if (!rc && !data) rc = PARAM;
    if (!rc) memcpy(data, card.blk[blk], 16), out(data, 16);
    return leave(rc, "mf_read_block(%u)", blk);
}

int mf_write_block(u16 blk, const u8 *data) /* data block, or a Plus SL3 key address */
{
    int rc = enter(), k = pkey_idx(blk);
    if (!rc && !(card.fam == F_CLS || (card.fam == F_MFP && card.sl == 3))) rc = ERR;
    if (!rc && !data) rc = PARAM;
    if (!rc && card.fam == F_MFP && k >= 0) memcpy(card.pkey[k], data, 16);
    else if (!rc && blk >= 1 && blk < card.nblk) memcpy(card.blk[blk], data, 16);
    else if (!rc) rc = ERR;
    if (!rc) card_save();
    return leave(rc, "mf_write_block(%u,%s)", blk, hx(data, data ? 16 : 0));
}

int mfp_write_perso(u16 blk, const u8 *data)
{
    int rc = enter(), k = pkey_idx(blk);
    if (!rc) rc = need(F_MFP);
    if (!rc && card.sl == 3) rc = 0x0B;
    if (!rc && !data) rc = PARAM;
    if (!rc && k >= 0) memcpy(card.pkey[k], data, 16);
    else if (!rc && blk >= 1 && blk < card.nblk) memcpy(card.blk[blk], data, 16);
    else if (!rc) rc = 0x09;
    if (!rc) card_save();
    return leave(rc, "mfp_write_perso(0x%04X,%s)", blk, hx(data, data ? 16 : 0));
}

int mfp_commit_perso(void)
{
    int rc = enter();
    if (!rc) rc = need(F_MFP);
    if (!rc && card.sl == 3) rc = 0x0B;
    if (!rc) card.sl = 3, card_save();
    return leave(rc, "mfp_commit_perso()");
}

u16 mfp_calc_keyno(u16 blk, int kt) /* pure: computed even without a reader */
{
    int sector = blk < 128 ? blk / 4 : 32 + (blk - 128) / 16;
    enter();
    return leave(0x4000 + 2 * sector + ((kt & 1) ? 1 : 0), "mfp_calc_keyno(%u,%s)", blk,
                 (kt & 1) ? "B" : "A");
}

int mfu_write_page(u16 page, const u8 *data)
{
    int rc = enter();
    if (!rc) rc = need(F_UL);
    if (!rc && (page < 2 || page > 15)) rc = ERR;
    if (!rc && !data) rc = PARAM;
    if (!rc) memcpy(card.page[page], data, 4), card_save();
    return leave(rc, "mfu_write_page(%u,%s)", page, hx(data, data ? 4 : 0));
}

int mfu_read_page(u16 page, u8 *data) /* 4 pages from page, wrapping at 16 */
{
    int rc = enter(), i;
    if (!rc) rc = need(F_UL);
    if (!rc && page > 15) rc = ERR;
    if (!rc && !data) rc = PARAM;
    for (i = 0; !rc && i < 4; i++) memcpy(data + 4 * i, card.page[(page + i) & 15], 4);
    if (!rc) out(data, 16);
    return leave(rc, "mfu_read_page(%u)", page);
}

/* ------------------------------------------------------------------ Cipurse */

static df_t *cdf(void) { return &card.df[cur_df]; }
static ef_t *cef(void) { return cur_ef < 0 ? NULL : &cdf()->ef[cur_ef]; }

int cps_select_fid(u16 fid)
{
    int rc = enter(), i;
    if (!rc) rc = need(F_CPS);
    if (!rc && fid == 0x3F00) cur_df = 0, cur_ef = -1, attr_fid = -1;
    else if (!rc) {
        attr_fid = fid;
        if ((i = ef_find(cdf(), fid)) < 0) rc = 0x6A82;
        else cur_ef = i;
    }
    return leave(rc, "cps_select_fid(0x%04X)", fid);
}

int cps_select_name(u16 len, const u8 *name)
{
    int rc = enter();
    df_t *a = &card.df[1];
    if (!rc) rc = need(F_CPS);
    if (!rc && card.encrypted) rc = 0x6988;
    else if (!rc && name && a->exists && len == a->namelen && !memcmp(name, a->name, len))
        cur_df = 1, cur_ef = -1, attr_fid = -1;
    else if (!rc) rc = 0x6A82;
    return leave(rc, "cps_select_name(%u,%s)", len, hx(name, len > 16 ? 16 : len));
}

int cps_auth(u16 key_no, const u8 *key)
{
    int rc = enter();
    if (!rc) rc = need(F_CPS);
    if (!rc && !key) rc = PARAM;
    if (!rc && (key_no < 1 || key_no > cdf()->nkeys)) rc = 0x6A88;
    if (!rc && memcmp(cdf()->key[key_no], key, 16)) rc = 0x6982;
    return leave(rc, "cps_auth(%u,%s)", key_no, hx(key, key ? 16 : 0));
}

int cps_read_bin(u16 off, u16 len, u8 *data, u8 *realread, int t)
{
    int rc = enter();
    if (!rc) rc = need(F_CPS);
    if (!rc && (!data || len > 256)) rc = PARAM;
    if (!rc && !cef()) rc = 0x6986;
    if (!rc && off + len > cef()->size) rc = 0x6B00;
    if (!rc) {
        u16 n = len;
        memcpy(data, cef()->data + off, len);
        if (realread) memcpy(realread, &n, 2);
        out(data, len);
    }
    return leave(rc, "cps_read_bin(%u,%u,%s)", off, len, sm(t));
}

int cps_write_bin(u16 off, u16 len, const u8 *data, int t)
{
    int rc = enter();
    if (!rc) rc = need(F_CPS);
    if (!rc && (!data || len > 256)) rc = PARAM;
    if (!rc && !cef()) rc = 0x6986;
    if (!rc && off + len > cef()->size) rc = 0x6B00;
    if (!rc) memcpy(cef()->data + off, data, len), card_save();
    return leave(rc, "cps_write_bin(%u,%u,%s,%s)", off, len, hx(data, data && len <= 256 ? len : 0), sm(t));
}

int cps_read_attr(u8 *attr, int t)
{
    int rc = enter();
    if (!rc) rc = need(F_CPS);
    if (!rc && !attr) rc = PARAM;
    if (!rc) memset(attr, 0, 0x800);
    return leave(rc, "cps_read_attr(%s)", sm(t));
}

int cps_write_key(u16 key_no, const u8 *key, u8 addl, int t)
{
    int rc = enter();
    if (!rc) rc = need(F_CPS);
    if (!rc && !key) rc = PARAM;
    if (!rc && (key_no < 1 || key_no > cdf()->nkeys)) rc = 0x6A88;
    if (!rc) memcpy(cdf()->key[key_no], key, 16), card_save();
    return leave(rc, "cps_write_key(%u,%s,%u,%s)", key_no, hx(key, key ? 16 : 0), addl, sm(t));
}

int cps_write_attr(u8 nbKeys, i16 smr, const u8 *art, int t)
{
    int rc = enter();
    if (!rc) rc = need(F_CPS);
    if (!rc && (!art || nbKeys > 8)) rc = PARAM;
    if (!rc && attr_set(cdf(), attr_fid, smr, art, 1 + nbKeys)) rc = 0x6A84;
    if (!rc) card_save();
    return leave(rc, "cps_write_attr(%u,0x%04X,%s,%s)", nbKeys, (u16)smr,
                 hx(art, art && nbKeys <= 8 ? 1 + nbKeys : 0), sm(t));
}

int cps_create_adf(u8 apptype, u16 fid, u8 nbEF, u8 nbSFID, u8 nbKeys, u16 len, const u8 *name, int t)
{
    int rc = enter();
    if (!rc) rc = need(F_CPS);
    if (!rc && (!name || len < 1 || len > 16)) rc = PARAM;
    if (!rc && card.df[1].exists) rc = 0x6A89; /* one ADF at most */
    if (!rc) {
        df_new(&card.df[1], name, len, nbKeys < 1 ? 1 : nbKeys > NKEYS ? NKEYS : nbKeys);
        cur_df = 1, cur_ef = -1, attr_fid = -1;
        card_save();
    }
    return leave(rc, "cps_create_adf(0x%02X,0x%04X,%u,%u,%u,%u,%s,%s)", apptype, fid, nbEF, nbSFID, nbKeys,
                 len, hx(name, len > 16 ? 16 : len), sm(t));
}

int cps_create_ef(u8 ftype, u8 sfid, u16 fid, u16 size, u8 recs, u8 nbKeys, int t)
{
    int rc = enter();
    ef_t *e;
    if (!rc) rc = need(F_CPS);
    if (!rc && (fid == 0x3F00 || ef_find(cdf(), fid) >= 0)) rc = 0x6A89;
    if (!rc && !(e = ef_new(cdf(), fid, size))) rc = 0x6A84;
    if (!rc) {
        cur_ef = e - cdf()->ef, attr_fid = fid;
        card_save();
    }
    return leave(rc, "cps_create_ef(0x%02X,0x%02X,0x%04X,%u,%u,%u,%s)", ftype, sfid, fid, size, recs, nbKeys,
                 sm(t));
}
