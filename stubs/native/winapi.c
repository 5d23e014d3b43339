/*
 * Stand-in for the Windows libraries that AsignDInput calls through DllImport, for running it
 * under Mono: kernel32's profile (ini file) functions GetPrivateProfileString and
 * GetPrivateProfileSectionNames, and XInput's XInputGetState. src/App.config maps kernel32.dll
 * and xinput1_3.dll to this library with <dllmap>.
 *
 * XInput pads are a device and are not emulated: XInputGetState reports the first
 * XINPUT_STUB_PADS user indexes as connected (none when the variable is unset).
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define ERROR_SUCCESS 0u
#define ERROR_DEVICE_NOT_CONNECTED 1167u

/* Trims white space at both ends of s, in place, and returns the start. */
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

/* Section name of a "[name]" line, or NULL for any other line. */
static char *section_of(char *line)
{
	char *close;
	if (*line != '[' || (close = strchr(line, ']')) == NULL)
		return NULL;
	*close = '\0';
	return trim(line + 1);
}

/* Copies src into dst of size bytes, truncating to size - 1; returns the characters copied. */
static unsigned int copy_out(char *dst, unsigned int size, const char *src)
{
	size_t n = strlen(src);
	if (size == 0)
		return 0;
	if (n > size - 1)
		n = size - 1;
	memcpy(dst, src, n);
	dst[n] = '\0';
	return (unsigned int)n;
}

unsigned int GetPrivateProfileString(const char *section, const char *key, const char *def,
				     char *buffer, unsigned int size, const char *file)
{
	char line[4096];
	int in_section = 0;
	FILE *fp = (section && key && file) ? fopen(file, "r") : NULL;

	if (fp != NULL) {
		while (fgets(line, sizeof line, fp) != NULL) {
			char *text = trim(line), *name, *eq;
			if ((name = section_of(text)) != NULL) {
				in_section = strcasecmp(name, section) == 0;
			} else if (in_section && *text != ';' && (eq = strchr(text, '=')) != NULL) {
				*eq = '\0';
				if (strcasecmp(trim(text), key) == 0) {
					fclose(fp);
					return copy_out(buffer, size, trim(eq + 1));
				}
			}
		}
		fclose(fp);
	}
	return copy_out(buffer, size, def ? def : "");
}

int GetPrivateProfileSectionNames(char *buffer, int size, const char *file)
{
	char line[4096];
	int used = 0;
	FILE *fp = fopen(file, "r");

	if (size < 2)
		return 0;
	if (fp != NULL) {
		while (fgets(line, sizeof line, fp) != NULL) {
			char *name = section_of(trim(line));
			int n;
			if (name == NULL)
				continue;
			n = (int)strlen(name);
			if (used + n + 2 > size)
				break;
			memcpy(buffer + used, name, n + 1);
			used += n + 1;
		}
		fclose(fp);
	}
	buffer[used] = '\0';
	if (used == 0)
		buffer[1] = '\0';
	return used;
}

unsigned int XInputGetState(unsigned int user_index, void *state)
{
	const char *pads = getenv("XINPUT_STUB_PADS");
	if (pads == NULL || user_index >= (unsigned int)atoi(pads))
		return ERROR_DEVICE_NOT_CONNECTED;
	memset(state, 0, 16);	/* XINPUT_STATE: packet number and gamepad */
	return ERROR_SUCCESS;
}
