-- Sample norm database for Germany (sample data, not product data). The build turns this file
-- into IK_EC2_02_de.sikdb beside evtarex.exe and the test exe with sqlite3.
-- IK_stat_typ holds LorriNex.IKTypen numbers: 44 unbekannt (the standard search), 18 KE (corner).
CREATE TABLE Optionen (ID SMALLINT, Option TEXT, Wert TEXT);
INSERT INTO Optionen VALUES
 (1, 'Def_Balkon_K', '1'), (2, 'Def_Balkon_L', '1'), (3, 'Def_Balkon_IE', '1'), (4, 'Def_Balkon_AE', '0'),
 (5, 'Def_Feuerwiderstand', 'R'), (6, 'Def_NormVersion', '10.1'), (7, 'Def_QPZ', '1'),
 (8, 'Def_EMail', 'technik@example.org'), (9, 'Def_Norm', 'EN 1992-1-1/NA DE'), (10, 'Def_Naming_alt_anzeigen', '1'),
 (11, 'Def_Betondeckung', '35'), (12, 'Def_Beton', '1'), (13, 'Def_Verkehr1', '4.0'), (14, 'Def_gammaG', '1.35'),
 (15, 'Def_gammaQ', '1.5'), (16, 'Def_Daemmschicht', '120'), (17, 'Def_h', '200'),
 (18, 'Def_rF_i_A', '50'), (19, 'Def_rF_e_A', '80'), (20, 'Def_T_out', '-5'), (21, 'Def_T_unbeheizt', '10'),
 (22, 'Def_T_beheizt', '20'), (23, 'Def_Rse_WS_B_W_1', '0.04'), (24, 'Def_Rsi_WS_B_W_1', '0.13'),
 (25, 'Def_Rsi_WS_B_W_2', '0.25'), (26, 'Def_Rsi_WS_B_W_3', '0.1'), (27, 'Def_Rsi_WS_B_W_4', '0.17'),
 (28, 'Def_Rsi_WS_B_B_1', '0.17'), (29, 'Def_Rsi_WS_B_B_2', '0.1'), (30, 'Def_Rsi_WS_B_D_1', '0.1'),
 (31, 'Def_Rsi_WS_B_D_2', '0.17'), (32, 'Def_Rse_FS_B_W_1', '0.04'), (33, 'Def_Rsi_FS_B_W_1', '0.25'),
 (34, 'Def_Rsi_FS_B_W_2', '0.13'), (35, 'Def_Rsi_FS_B_W_3', '0.17'), (36, 'Def_Rsi_FS_B_W_4', '0.1'),
 (37, 'Def_Rsi_FS_B_W_5', '0.2'), (38, 'Def_Rse_WS_A_W_1', '0.04'), (39, 'Def_Rse_WS_A_W_2', '0.08'),
 (40, 'Def_Rsi_WS_A_W_2', '0.13'), (41, 'Def_Rsi_WS_A_D_1', '0.1'), (42, 'Def_Rse_FS_A_W_1', '0.04'),
 (43, 'Def_Rse_FS_A_W_2', '0.08'), (44, 'Def_Rsi_FS_A_W_1', '0.25'), (45, 'Def_fRsi_GW', '0.7'),
 (46, 'Def_Psi_e', '0.15'), (47, 'Def_Psi_i', '0.1'), (48, 'Def_Rs_Ventilation_WS', '0.13'),
 (49, 'Def_Rs_Ventilation_FS', '0.08');

CREATE TABLE concrete (Name TEXT, ElastMod DOUBLE, PoissonRat DOUBLE, WeightDens DOUBLE, ComboView BIT, IK_calc BIT);
INSERT INTO concrete VALUES ('C20/25', 30000, 0.2, 25, 1, 1), ('C25/30', 31000, 0.2, 25, 1, 1), ('C30/37', 33000, 0.2, 25, 1, 1);

CREATE TABLE DATA_DSH (Wert SMALLINT);
INSERT INTO DATA_DSH VALUES (180), (200), (220);
CREATE TABLE DATA_DSD (Wert SMALLINT);
INSERT INTO DATA_DSD VALUES (80), (120);
CREATE TABLE DATA_CV (Wert SMALLINT);
INSERT INTO DATA_CV VALUES (30), (35), (50);

CREATE TABLE TSGRUPPE (Tragstufe TEXT, IKTYPGRUPPE2 TEXT);
INSERT INTO TSGRUPPE VALUES ('20', 'K6'), ('30', 'K6'), ('50', 'K6'), ('30', 'Q6'), ('10', 'Q6'), ('10', 'D'),
 ('25', 'KXT6'), ('15', 'KXT6'), ('65', 'KXT6'), ('40', 'KXT6'), ('25', 'QXT6'), ('40', 'QXT6'), ('25', 'KXTHV6');

CREATE TABLE Pelnotec (IK_name TEXT, IK_name_alt TEXT, Kurztext TEXT, Strukturobjekt TEXT, dwg_symbol TEXT,
 DXF_name TEXT, PDF_name0 TEXT, PDF_name1 TEXT, kf_typ TEXT, IKTYPGRUPPE2 TEXT, IKBrandschutzklasse TEXT,
 Eckcode TEXT, cut_chain TEXT, IK_stat_typ SMALLINT, iso_t SMALLINT, iso_h SMALLINT, iso_l SMALLINT, cv SMALLINT,
 fire_r SMALLINT, dis_left SMALLINT, dis_right SMALLINT, dis_h SMALLINT, wall SMALLINT, maxUKD SMALLINT,
 minOKD SMALLINT, fi_stiffness DOUBLE, uz_stiffness DOUBLE, M1_CC1 DOUBLE, M1_CC2 DOUBLE, M1_CC3 DOUBLE,
 M2_CC1 DOUBLE, M2_CC2 DOUBLE, M2_CC3 DOUBLE, Q1_CC1 DOUBLE, Q1_CC2 DOUBLE, Q1_CC3 DOUBLE, Q2_CC1 DOUBLE,
 Q2_CC2 DOUBLE, Q2_CC3 DOUBLE, lambda_0 DOUBLE, lambda_1 DOUBLE, r_eq DOUBLE, h_factor DOUBLE, fix_dist DOUBLE,
 IK_DELTA_L_NVW DOUBLE, lkmax_CC1 DOUBLE, lkmax_CC2 DOUBLE);

INSERT INTO Pelnotec (IK_name, IK_name_alt, Kurztext, Strukturobjekt, dwg_symbol, DXF_name, PDF_name0, PDF_name1,
 IKTYPGRUPPE2, IKBrandschutzklasse, Eckcode, IK_stat_typ, iso_t, iso_h, iso_l, cv, fire_r, dis_left, dis_right,
 dis_h, wall, maxUKD, minOKD, fi_stiffness, uz_stiffness, M1_CC1, M1_CC2, M1_CC3, M2_CC1, M2_CC2, M2_CC3,
 Q1_CC1, Q1_CC2, Q1_CC3, Q2_CC1, Q2_CC2, Q2_CC3, lambda_0, lambda_1, r_eq, h_factor, fix_dist, IK_DELTA_L_NVW,
 lkmax_CC1, lkmax_CC2) VALUES
 ('KXT15-CV35-V6-H200', 'KXT15-V6-CV35-200', 'KXT15-CV35-V6-H200', '1000150', '', 'KXT15.dxf', 'KXT15.pdf', '', 'KXT6', 'R0', NULL, 44, 120, 200, 1000, 35, 0, 100, 100, 0, 200, 0, 0, 6000, 200000, -15, -16, -17, 0, 0, 0, 33, 35, 36, 0, 0, 0, 0.16, 0.18, 1.05, 0.5, 13, 11.0, 1.9, 2.0),
 ('KXT20-CV35-V6-H200', 'KXT20-V6-CV35-200', 'KXT20-CV35-V6-H200', '1000200', '', 'KXT20.dxf', 'KXT20.pdf', '', 'KXT6', 'R0', NULL, 44, 120, 200, 1000, 35, 0, 100, 100, 0, 200, 0, 0, 7000, 200000, -21, -22, -23, 0, 0, 0, 33, 35, 36, 0, 0, 0, 0.17, 0.19, 1.0, 0.6, 13, 11.0, 2.0, 2.1),
 ('KXT25-CV35-V6-H200', 'KXT25-V6-CV35-200', 'KXT25-CV35-V6-H200', '1000250', 'KXT25_H200.dwg', 'KXT25.dxf', 'KXT25.pdf', 'KXT25_REI.pdf', 'KXT6', 'R0', NULL, 44, 120, 200, 1000, 35, 0, 100, 100, 0, 200, 0, 0, 8500, 250000, -26.5, -28, -29.5, 0, 0, 0, 41, 43, 44, -8, -8.5, -9, 0.19, 0.21, 0.95, 0.7, 13, 10.5, 2.15, 2.3),
 ('KXT30-CV35-V8-H200', 'KXT30-V8-CV35-200', 'KXT30-CV35-V8-H200', '1000300', '', 'KXT30.dxf', 'KXT30.pdf', '', 'KXT6', 'R0', NULL, 44, 120, 200, 1000, 35, 0, 100, 100, 0, 200, 0, 0, 10000, 300000, -33, -34, -35, 0, 0, 0, 51, 53, 54, 0, 0, 0, 0.21, 0.23, 0.9, 0.8, 13, 10.0, 2.2, 2.3),
 ('KXT40-CV35-V8-H200', 'KXT40-V8-CV35-200', 'KXT40-CV35-V8-H200', '1000400', '', 'KXT40.dxf', 'KXT40.pdf', '', 'KXT6', 'R0', NULL, 44, 120, 200, 1000, 35, 0, 100, 100, 0, 200, 0, 0, 13000, 300000, -45, -46, -47, 0, 0, 0, 51, 53, 54, 0, 0, 0, 0.24, 0.26, 0.8, 0.9, 11.3, 9.5, 2.2, 2.3),
 ('KXT50-CV35-V10-H200', 'KXT50-V10-CV35-200', 'KXT50-CV35-V10-H200', '1000500', '', 'KXT50.dxf', 'KXT50.pdf', '', 'KXT6', 'R0', NULL, 44, 120, 200, 1000, 35, 0, 100, 100, 0, 200, 0, 0, 16000, 350000, -57, -58, -59, 0, 0, 0, 64, 66, 67, 0, 0, 0, 0.27, 0.29, 0.7, 1.0, 11.3, 9.0, 2.2, 2.3),
 ('KXT65-CV35-V12-H200', 'KXT65-V12-CV35-200', 'KXT65-CV35-V12-H200', '1000650', '', 'KXT65.dxf', 'KXT65.pdf', '', 'KXT6', 'R0', NULL, 44, 120, 200, 1000, 35, 0, 100, 100, 0, 200, 0, 0, 20000, 400000, -74, -75, -76, 0, 0, 0, 78, 80, 81, 0, 0, 0, 0.31, 0.33, 0.62, 1.1, 10, 8.5, 2.2, 2.3),
 ('KXT40-CV30-V8-H200', 'KXT40-V8-CV30-200', 'KXT40-CV30-V8-H200', '1000430', '', 'KXT40.dxf', 'KXT40.pdf', '', 'KXT6', 'R0', NULL, 44, 120, 200, 1000, 30, 0, 100, 100, 0, 200, 0, 0, 13000, 300000, -45, -46, -47, 0, 0, 0, 51, 53, 54, 0, 0, 0, 0.24, 0.26, 0.8, 0.9, 11.3, 9.5, 2.3, 2.4),
 ('KXT30-CV35-V8-H200-REI120', 'KXT30-V8-CV35-200-F120', 'KXT30-CV35-V8-H200-REI120', '1000301', '', 'KXT30.dxf', 'KXT30.pdf', 'KXT30_REI.pdf', 'KXT6', 'REI120', NULL, 44, 120, 200, 1000, 35, 120, 100, 100, 0, 200, 0, 0, 10000, 300000, -33, -34, -35, 0, 0, 0, 51, 53, 54, 0, 0, 0, 0.23, 0.25, 0.85, 0.8, 13, 10.0, 2.2, 2.3),
 ('KXT50-CV35-V10-H200-REI120', 'KXT50-V10-CV35-200-F120', 'KXT50-CV35-V10-H200-REI120', '1000501', '', 'KXT50.dxf', 'KXT50.pdf', 'KXT50_REI.pdf', 'KXT6', 'REI120', NULL, 44, 120, 200, 1000, 35, 120, 100, 100, 0, 200, 0, 0, 16000, 350000, -57, -58, -59, 0, 0, 0, 64, 66, 67, 0, 0, 0, 0.29, 0.31, 0.66, 1.0, 11.3, 9.0, 2.2, 2.3),
 ('K20-CV35-V6-H200', 'K20-V6-CV35-200', 'K20-CV35-V6-H200', '2000200', '', 'K20.dxf', 'K20.pdf', '', 'K6', 'R0', NULL, 44, 80, 200, 1000, 35, 0, 80, 80, 0, 200, 0, 0, 7500, 220000, -20, -21, -22, 0, 0, 0, 32, 34, 35, 0, 0, 0, 0.2, 0.22, 0.7, 0.6, 10, 9.0, 2.2, 2.3),
 ('K30-CV35-V8-H200', 'K30-V8-CV35-200', 'K30-CV35-V8-H200', '2000300', '', 'K30.dxf', 'K30.pdf', '', 'K6', 'R0', NULL, 44, 80, 200, 1000, 35, 0, 80, 80, 0, 200, 0, 0, 11000, 280000, -31, -32, -33, 0, 0, 0, 43, 45, 46, 0, 0, 0, 0.25, 0.27, 0.62, 0.8, 10, 8.5, 2.2, 2.3),
 ('K50-CV35-V10-H200', 'K50-V10-CV35-200', 'K50-CV35-V10-H200', '2000500', '', 'K50.dxf', 'K50.pdf', '', 'K6', 'R0', NULL, 44, 80, 200, 1000, 35, 0, 80, 80, 0, 200, 0, 0, 17000, 340000, -51, -52, -53, 0, 0, 0, 58, 60, 61, 0, 0, 0, 0.32, 0.34, 0.55, 1.0, 10, 8.0, 2.2, 2.3),
 ('CXT30-CV35-V8-H200', 'CXT30-V8-CV35-200', 'Pelnotec CXT30-CV35-V8-H200', '3000300', '', 'CXT30.dxf', 'CXT30.pdf', '', 'KXT6', 'R0', NULL, 44, 120, 200, 1000, 35, 0, 100, 100, 0, 200, 0, 0, 9000, 280000, -35, -36, -37, 0, 0, 0, 51, 53, 54, 0, 0, 0, 0.12, 0.14, 1.2, 0.8, 15, 10.0, 2.2, 2.3),
 ('CXT50-CV35-V10-H200', 'CXT50-V10-CV35-200', 'Pelnotec CXT50-CV35-V10-H200', '3000500', '', 'CXT50.dxf', 'CXT50.pdf', '', 'KXT6', 'R0', NULL, 44, 120, 200, 1000, 35, 0, 100, 100, 0, 200, 0, 0, 15000, 340000, -59, -60, -61, 0, 0, 0, 64, 66, 67, 0, 0, 0, 0.15, 0.17, 1.0, 1.0, 15, 9.5, 2.2, 2.3),
 ('KXT-Eck-10-CV35-H200', 'KXT-Eck-10-V8-CV35-200', 'KXT-Eck-10-CV35-H200', '4000100', '', 'KXTE.dxf', 'KXTE.pdf', '', 'KXT6', 'R0', '2010', 18, 120, 200, 1000, 35, 0, 100, 100, 0, 200, 0, 0, 12000, 300000, -39, -40, -41, 0, 0, 0, 48, 50, 51, 0, 0, 0, 0.26, 0.28, 0.8, 0.8, 10, 9.0, 2.2, 2.3),
 ('KXT-Eck-11-CV35-H200', 'KXT-Eck-11-V8-CV35-200', 'KXT-Eck-11-CV35-H200', '4000110', '', 'KXTE.dxf', 'KXTE.pdf', '', 'KXT6', 'R0', '3011', 18, 120, 200, 500, 35, 0, 100, 100, 0, 200, 0, 0, 14000, 300000, -49, -50, -51, 0, 0, 0, 58, 60, 61, 0, 0, 0, 0.3, 0.32, 0.7, 0.8, 10, 9.0, 2.2, 2.3),
 ('KXT-Eck-12-CV35-H200', 'KXT-Eck-12-V8-CV35-200', 'KXT-Eck-12-CV35-H200', '4000120', '', 'KXTE.dxf', 'KXTE.pdf', '', 'KXT6', 'R0', '3012', 18, 120, 200, 500, 35, 0, 100, 100, 0, 200, 0, 0, 10000, 260000, -29, -30, -31, 0, 0, 0, 38, 40, 41, 0, 0, 0, 0.22, 0.24, 0.9, 0.8, 10, 9.0, 2.2, 2.3);
