GIMP Palette
Name: Default
#
  0   0   0	Black
128 128 128	Gray
192 192 192	Silver
255 255 255	White
128   0   0	Maroon
255   0   0	Red
128 128   0	Olive
255 255   0	Yellow
  0 128   0	Green
  0 255   0	Lime
  0 128 128	Teal
  0 255 255	Aqua
  0   0 128	Navy
  0   0 255	Blue
128   0 128	Purple
255   0 255	Fuchsia
