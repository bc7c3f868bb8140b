-- Stand-in for an SDD server's part database: the schema that the dialog reads and a few sample
-- folders and parts, whose files cover every data type. Loaded into the database SDD by start-sdd-server.
CREATE TABLE sdd_folder (folder_id integer PRIMARY KEY, parent_id integer REFERENCES sdd_folder,
	folder_name text NOT NULL);
CREATE TABLE sdd_part (part_id integer PRIMARY KEY, folder_id integer NOT NULL REFERENCES sdd_folder,
	part_name text NOT NULL UNIQUE, cab_number text, rev_number text, description text, designation text,
	material_name text, thickness double precision, unfold_size_x double precision, unfold_size_y double precision,
	part_comment text, manufacturer text, application_name text, project_id integer,
	created_date timestamp, refresh_date timestamp, access_date timestamp, image_2d bytea, image_3d bytea);
CREATE TABLE sdd_part_file (part_id integer NOT NULL REFERENCES sdd_part, file_type text NOT NULL,
	file_data bytea NOT NULL, file_image bytea, PRIMARY KEY (part_id, file_type));

INSERT INTO sdd_folder VALUES (1, NULL, 'Tube'), (2, 1, 'Frames'), (3, NULL, 'Sheet'), (4, 3, 'Brackets');

-- Small PNGs: 2D 4x4 red, 3D 6x6 blue, IGA 8x8 green, BMD 10x10 yellow.
INSERT INTO sdd_part VALUES
	(1, 2, 'TUBE-100', 'CAB-100', '2', 'Frame tube', 'FT-100', 'STEEL', 1.5, 120, 40, 'Main frame', 'Fenvilin',
	'Tube', 7, '2026-01-05 08:00', '2026-02-10 09:30', '2026-03-15 10:45',
	decode('iVBORw0KGgoAAAANSUhEUgAAAAQAAAAECAIAAAAmkwkpAAAAEElEQVR42mP4z8AARwzEcQCukw/xOF6MEQAAAABJRU5ErkJggg==', 'base64'),
	decode('iVBORw0KGgoAAAANSUhEUgAAAAYAAAAGCAIAAABvrngfAAAAEElEQVR42mNgYPiPgWgqBADY+yPdbYD4IwAAAABJRU5ErkJggg==', 'base64')),
	(2, 2, 'TUBE-200', 'CAB-200', 'B', 'Cross tube', 'FT-200', 'ALUMINIUM', 2, 80, 30, NULL, 'Fenvilin',
	'Tube', NULL, '2026-01-06 08:00', '2026-02-11 09:30', NULL, NULL, NULL),
	(3, 1, 'Tube-300', NULL, NULL, 'Loose tube', NULL, 'STEEL', 1, 60, 20, NULL, NULL,
	NULL, NULL, NULL, NULL, NULL, NULL, NULL),
	(4, 3, 'SHEET-400', 'CAB-400', '1.5', 'Cover sheet', 'CS-400', 'STEEL', 0.8, 300, 200, 'Cover', 'Fenvilin',
	'Sheet', 9, '2026-01-07 08:00', '2026-02-12 09:30', '2026-03-17 10:45', NULL, NULL),
	(5, 4, 'SHEET-500', 'CAB-500', '3', 'Bracket', 'BR-500', 'STEEL', 2.5, 90, 45, NULL, 'Fenvilin',
	'Sheet', 9, '2026-01-08 08:00', '2026-02-13 09:30', NULL, NULL, NULL);

INSERT INTO sdd_part_file VALUES
	(1, 'IGA', convert_to('IGA data of TUBE-100', 'UTF8'),
	decode('iVBORw0KGgoAAAANSUhEUgAAAAgAAAAICAIAAABLbSncAAAAEElEQVR42mNgWMCAHQ0tCQChqSgBxAopVAAAAABJRU5ErkJggg==', 'base64')),
	(1, 'BMD', convert_to('BMD data of TUBE-100', 'UTF8'),
	decode('iVBORw0KGgoAAAANSUhEUgAAAAoAAAAKCAIAAAACUFjqAAAAEklEQVR42mP4f4IBD2IYlcaGAAf6sb2dqLdQAAAAAElFTkSuQmCC', 'base64')),
	(1, 'SY4', convert_to('SY4 data of TUBE-100', 'UTF8'), NULL),
	(2, 'IGA', convert_to('IGA data of TUBE-200', 'UTF8'), NULL),
	(3, 'IGA', convert_to('IGA data of Tube-300', 'UTF8'), NULL),
	(3, 'SY3', convert_to('SY3 data of Tube-300', 'UTF8'), NULL),
	(4, 'SY3', convert_to('SY3 data of SHEET-400', 'UTF8'), NULL),
	(4, 'SY4', convert_to('SY4 data of SHEET-400', 'UTF8'), NULL),
	(4, 'SY5', convert_to('SY5 data of SHEET-400', 'UTF8'), NULL),
	(5, 'SY3', convert_to('SY3 data of SHEET-500', 'UTF8'), NULL),
	(5, 'SY5', convert_to('SY5 data of SHEET-500', 'UTF8'), NULL),
	(5, 'BMD', convert_to('BMD data of SHEET-500', 'UTF8'), NULL);
