/*
 * Stand-in for the gamepads, for Mono off Windows: the WinMM joystick functions (joyGetDevCaps,
 * joyGetPosEx) and XInputGetState (App.config maps WinMM.dll and XINPUT9_1_0.DLL here). The pads
 * that are connected, and their live state, are read at each call from gamepads.txt in the
 * current directory, one pad a line; with no file, no pad is connected:
 *   winmm ID name=NAME product=N buttons=BITS x=N y=N z=N r=N u=N v=N min=N max=N has=zruv
 *   xinput ID buttons=BITS lt=N rt=N
 * BITS is a number (0x1000 works too). Each axis of a winmm pad has the range min..max, and it
 * reports z, r (rudder), u and v only when has= names them. Lines starting with '#' are comments.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define PADS_FILE "gamepads.txt"

struct joycaps {
	unsigned short manufacturer, product;
	char name[32];
	unsigned int xmin, xmax, ymin, ymax, zmin, zmax, buttons, pollmin, pollmax;
	unsigned int rmin, rmax, umin, umax, vmin, vmax, caps, maxaxes, axes, maxbuttons;
	char regkey[32];
	char driver[260];
};

struct joyinfoex {
	int size, flags, x, y, z, r, u, v;
	unsigned int buttons;
	int buttonnumber, pov, reserved1, reserved2;
};

struct xinput_state {
	unsigned int packet;
	unsigned short buttons;
	unsigned char lt, rt;
	short lx, ly, rx, ry;
};

struct pad {
	char name[32];
	long product, buttons, x, y, z, r, u, v, min, max, lt, rt;
	unsigned int has;
};

/* Finds the pad of the given kind and id in the file; returns 0 when it is not connected. */
static int read_pad(const char *kind, unsigned int id, struct pad *p)
{
	char line[1024];
	int found = 0;
	FILE *f = fopen(PADS_FILE, "r");
	if (f == NULL)
		return 0;
	while (!found && fgets(line, sizeof line, f) != NULL) {
		char *tok = strtok(line, " \t\r\n"), *eq;
		if (tok == NULL || strcmp(tok, kind) != 0)
			continue;
		tok = strtok(NULL, " \t\r\n");
		if (tok == NULL || strtoul(tok, NULL, 10) != id)
			continue;
		memset(p, 0, sizeof *p);
		p->max = 65535;
		found = 1;
		while ((tok = strtok(NULL, " \t\r\n")) != NULL && (eq = strchr(tok, '=')) != NULL) {
			long n = strtol(eq + 1, NULL, 0);
			*eq = '\0';
			if (strcmp(tok, "name") == 0) snprintf(p->name, sizeof p->name, "%s", eq + 1);
			else if (strcmp(tok, "product") == 0) p->product = n;
			else if (strcmp(tok, "buttons") == 0) p->buttons = (long)strtoul(eq + 1, NULL, 0);
			else if (strcmp(tok, "x") == 0) p->x = n;
			else if (strcmp(tok, "y") == 0) p->y = n;
			else if (strcmp(tok, "z") == 0) p->z = n;
			else if (strcmp(tok, "r") == 0) p->r = n;
			else if (strcmp(tok, "u") == 0) p->u = n;
			else if (strcmp(tok, "v") == 0) p->v = n;
			else if (strcmp(tok, "min") == 0) p->min = n;
			else if (strcmp(tok, "max") == 0) p->max = n;
			else if (strcmp(tok, "lt") == 0) p->lt = n;
			else if (strcmp(tok, "rt") == 0) p->rt = n;
			else if (strcmp(tok, "has") == 0) {
				p->has |= strchr(eq + 1, 'z') ? 0x1 : 0;
				p->has |= strchr(eq + 1, 'r') ? 0x2 : 0;
				p->has |= strchr(eq + 1, 'u') ? 0x4 : 0;
				p->has |= strchr(eq + 1, 'v') ? 0x8 : 0;
			}
		}
	}
	fclose(f);
	return found;
}

int joyGetDevCaps(int id, struct joycaps *caps, int size)
{
	struct pad p;
	if (size != (int)sizeof *caps)
		return 165; /* JOYERR_PARMS */
	if (id < 0 || !read_pad("winmm", (unsigned int)id, &p))
		return 167; /* JOYERR_UNPLUGGED */
	memset(caps, 0, sizeof *caps);
	caps->product = (unsigned short)p.product;
	snprintf(caps->name, sizeof caps->name, "%s", p.name);
	caps->xmin = caps->ymin = caps->zmin = caps->rmin = caps->umin = caps->vmin = (unsigned int)p.min;
	caps->xmax = caps->ymax = caps->zmax = caps->rmax = caps->umax = caps->vmax = (unsigned int)p.max;
	caps->buttons = caps->maxbuttons = 32;
	caps->caps = p.has;
	caps->axes = caps->maxaxes = 2 + !!(p.has & 1) + !!(p.has & 2) + !!(p.has & 4) + !!(p.has & 8);
	return 0;
}

unsigned int joyGetPosEx(unsigned int id, struct joyinfoex *info)
{
	struct pad p;
	if (info->size != (int)sizeof *info)
		return 165;
	if (!read_pad("winmm", id, &p))
		return 167;
	info->x = (int)p.x;
	info->y = (int)p.y;
	info->z = (int)p.z;
	info->r = (int)p.r;
	info->u = (int)p.u;
	info->v = (int)p.v;
	info->buttons = (unsigned int)p.buttons;
	info->buttonnumber = __builtin_popcount((unsigned int)p.buttons);
	return 0;
}

unsigned int XInputGetState(unsigned int id, struct xinput_state *state)
{
	struct pad p;
	memset(state, 0, sizeof *state);
	if (!read_pad("xinput", id, &p))
		return 1167; /* ERROR_DEVICE_NOT_CONNECTED */
	state->buttons = (unsigned short)p.buttons;
	state->lt = (unsigned char)p.lt;
	state->rt = (unsigned char)p.rt;
	return 0;
}
