/*
 * Preloaded fix-up for Debian's libgdiplus 6.1 with Pango 1.50, which Mono's System.Drawing runs
 * on. A PrivateFontCollection hands its fontconfig set to its Pango font map before any font file
 * is added, and that map never sees the files added later, so text in a private font is drawn as
 * empty boxes. After each file is added this tells the font map of that set to read it again.
 * It changes nothing else. Loaded through LD_PRELOAD.
 *
 * Build: gcc -shared -fPIC -o libfontfix.so fontfix.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>

#define MAPS 64

static void *configs[MAPS], *maps[MAPS];
static int count;

void pango_fc_font_map_set_config(void *map, void *config)
{
    static void (*real)(void *, void *);
    if (!real)
        real = (void (*)(void *, void *)) dlsym(RTLD_NEXT, "pango_fc_font_map_set_config");
    real(map, config);
    configs[count % MAPS] = config;
    maps[count % MAPS] = map;
    count++;
}

int FcConfigAppFontAddFile(void *config, const unsigned char *file)
{
    static int (*real)(void *, const unsigned char *);
    static void (*changed)(void *);
    if (!real)
        real = (int (*)(void *, const unsigned char *)) dlsym(RTLD_NEXT, "FcConfigAppFontAddFile");
    if (!changed)
        changed = (void (*)(void *)) dlsym(RTLD_DEFAULT, "pango_fc_font_map_config_changed");
    int added = real(config, file);
    /* The newest map of this set: an older one may be gone, its set's address used again. */
    for (int i = count - 1; i >= 0 && i >= count - MAPS; i--)
        if (configs[i % MAPS] == config) {
            if (changed)
                changed(maps[i % MAPS]);
            break;
        }
    return added;
}
