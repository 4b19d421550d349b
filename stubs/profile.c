/*
 * Stand-in for the two KERNEL32 profile functions that ConfigParameters calls, for Mono off
 * Windows (App.config maps KERNEL32.DLL here). It reads an INI file as Windows does: section
 * and key names match without regard to case, values are trimmed, ';' lines are comments, and
 * the default is given when the file, the section or the key is missing.
 * A value from the file is handed back converted from Shift_JIS (code page 932) to UTF-8, the
 * form in which Mono reads the Ansi string that Windows gives in the Japanese code page.
 */
#include <ctype.h>
#include <iconv.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *trim(char *s)
{
	char *end;
	while (isspace((unsigned char)*s))
		s++;
	end = s + strlen(s);
	while (end > s && isspace((unsigned char)end[-1]))
		*--end = '\0';
	return s;
}

/* Copies the value of key in section into value (of size len); returns 0 when it is missing. */
static int find_value(const char *section, const char *key, const char *path, char *value, size_t len)
{
	char line[4096];
	int in_section = 0, found = 0;
	FILE *f = fopen(path, "r");
	if (f == NULL)
		return 0;
	while (!found && fgets(line, sizeof line, f) != NULL) {
		char *s = trim(line), *eq;
		if (*s == ';' || *s == '\0')
			continue;
		if (*s == '[') {
			char *close = strchr(s, ']');
			if (close != NULL)
				*close = '\0';
			in_section = strcasecmp(trim(s + 1), section) == 0;
			continue;
		}
		eq = strchr(s, '=');
		if (!in_section || eq == NULL)
			continue;
		*eq = '\0';
		if (strcasecmp(trim(s), key) == 0) {
			snprintf(value, len, "%s", trim(eq + 1));
			found = 1;
		}
	}
	fclose(f);
	return found;
}

/* Converts text into UTF-8 in out, at most len - 1 bytes and a NUL; returns the bytes written. */
static size_t to_utf8(char *text, char *out, size_t len)
{
	size_t in_left = strlen(text), out_left = len - 1;
	char *end = out;
	iconv_t cd = iconv_open("UTF-8", "CP932");
	iconv(cd, &text, &in_left, &end, &out_left);
	iconv_close(cd);
	*end = '\0';
	return (size_t)(end - out);
}

unsigned int GetPrivateProfileString(const char *appName, const char *keyName, const char *defaultValue,
	char *returned, unsigned int size, const char *fileName)
{
	char value[4096];
	const char *src = defaultValue != NULL ? defaultValue : "";
	size_t n = strlen(src);
	if (size == 0)
		return 0;
	if (find_value(appName, keyName, fileName, value, sizeof value))
		return (unsigned int)to_utf8(value, returned, size);
	if (n > size - 1)
		n = size - 1;
	memcpy(returned, src, n);
	returned[n] = '\0';
	return (unsigned int)n;
}

unsigned int GetPrivateProfileInt(const char *appName, const char *keyName, int defaultValue, const char *fileName)
{
	char value[4096];
	if (!find_value(appName, keyName, fileName, value, sizeof value) || value[0] == '\0')
		return (unsigned int)defaultValue;
	/* A signed decimal number; text that is not one reads as 0. */
	return (unsigned int)strtol(value, NULL, 10);
}
