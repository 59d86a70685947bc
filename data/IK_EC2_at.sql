-- Sample norm database for Austria (sample data, not product data): the parapet elements, whose
-- width follows "H". The build turns schema.sql and this file into IK_EC2_at.sikdb.
INSERT INTO Optionen VALUES (1, 'Def_NormVersion', '10.1'), (2, 'Def_EMail', 'technik-at@example.org'),
 (3, 'Def_Norm', 'EN 1992-1-1/NA AT');

INSERT INTO Pelnotec (IK_name, Kurztext, IKBrandschutzklasse, IK_stat_typ, iso_t, iso_h, iso_l, cv, fire_r, wall,
 maxUKD, minOKD, lambda_0) VALUES
 ('ABXT-H180-R0', 'ABXT-H180-R0', 'R0', 17, 120, 180, 250, 40, 0, 180, 0, 0, 0.452),
 ('ABXT-H180-REI120', 'ABXT-H180-REI120', 'REI120', 17, 120, 180, 250, 40, 120, 180, 0, 0, 0.468),
 ('ABXT-H200-R0', 'ABXT-H200-R0', 'R0', 17, 120, 200, 250, 30, 0, 200, 0, 0, 0.421),
 ('ABXT-H200-REI120', 'ABXT-H200-REI120', 'REI120', 17, 120, 200, 250, 30, 120, 200, 0, 0, 0.437);
