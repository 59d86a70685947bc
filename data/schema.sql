-- Tables and columns of a norm database (*.sikdb), each column typed as the code reads it:
-- SMALLINT where it tests "is short" or converts to Int16, DOUBLE where it tests "is double",
-- BIT for flags, SMALLINT for the offsets that the queries compare, TEXT for the rest. The build
-- runs this file, then a country's data file, through sqlite3.
CREATE TABLE Optionen (ID SMALLINT, Option TEXT, Wert TEXT);
CREATE TABLE concrete (Name TEXT, ElastMod DOUBLE, PoissonRat DOUBLE, WeightDens DOUBLE, ComboView BIT, IK_calc BIT);
CREATE TABLE DATA_DSH (Wert SMALLINT);
CREATE TABLE DATA_DSD (Wert SMALLINT);
CREATE TABLE DATA_CV (Wert SMALLINT);
CREATE TABLE TSGRUPPE (Tragstufe TEXT, IKTYPGRUPPE2 TEXT);
CREATE TABLE Pelnotec (IK_name TEXT, IK_name_alt TEXT, Kurztext TEXT, Strukturobjekt TEXT, dwg_symbol TEXT,
 DXF_name TEXT, PDF_name0 TEXT, PDF_name1 TEXT, kf_typ TEXT, IKTYPGRUPPE2 TEXT, IKBrandschutzklasse TEXT,
 Eckcode TEXT, cut_chain TEXT, IK_stat_typ SMALLINT, iso_t SMALLINT, iso_h SMALLINT, iso_l SMALLINT, cv SMALLINT,
 fire_r SMALLINT, dis_left SMALLINT, dis_right SMALLINT, dis_h SMALLINT, wall SMALLINT, maxUKD SMALLINT,
 minOKD SMALLINT, fi_stiffness DOUBLE, uz_stiffness DOUBLE, M1_CC1 DOUBLE, M1_CC2 DOUBLE, M1_CC3 DOUBLE,
 M2_CC1 DOUBLE, M2_CC2 DOUBLE, M2_CC3 DOUBLE, Q1_CC1 DOUBLE, Q1_CC2 DOUBLE, Q1_CC3 DOUBLE, Q2_CC1 DOUBLE,
 Q2_CC2 DOUBLE, Q2_CC3 DOUBLE, lambda_0 DOUBLE, lambda_1 DOUBLE, r_eq DOUBLE, h_factor DOUBLE, fix_dist DOUBLE,
 IK_DELTA_L_NVW DOUBLE, lkmax_CC1 DOUBLE, lkmax_CC2 DOUBLE);
