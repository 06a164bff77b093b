-- Rows for AisPagesATests: row 1 matches the test's search, row 2 differs only in the plant flag,
-- row 3 only in the filter value.
truncate prepreg, rcc, adhesive, board, chemical, coin, copperFoil, coverLay, dryFilm, fccl;
insert into prepreg (item, atyp, iub1) values ('PP1', '7628', 'Y'), ('PP2', '7628', 'N'), ('PP3', '1080', 'Y');
insert into rcc (item, plyu, iub3) values ('RC1', '2', 'Y'), ('RC2', '2', 'N'), ('RC3', '3', 'Y');
insert into adhesive (item, dthi, iub4) values ('AD1', '25', 'Y'), ('AD2', '25', 'N'), ('AD3', '50', 'Y');
insert into board (item, mats, iub5) values ('BD1', 'FR4', 'Y'), ('BD2', 'FR4', 'N'), ('BD3', 'PP', 'Y');
insert into chemical (item, hade, iu2f) values ('CH1', 'Xi', 'Y'), ('CH2', 'Xi', 'N'), ('CH3', 'C', 'Y');
insert into coin (item, vdor, iu2f) values ('CN1', 'Acme', 'Y'), ('CN2', 'Acme', 'N'), ('CN3', 'Beta', 'Y');
insert into copperFoil (item, oztk, iub1) values ('CF1', '1/2', 'Y'), ('CF2', '1/2', 'N'), ('CF3', '1', 'Y');
insert into coverLay (item, dmmd, iub3) values ('CL1', '250', 'Y'), ('CL2', '250', 'N'), ('CL3', '500', 'Y');
insert into dryFilm (item, dthi, iub4) values ('DF1', '38', 'Y'), ('DF2', '38', 'N'), ('DF3', '50', 'Y');
insert into fccl (item, dmtd, iub5) values ('FC1', '500', 'Y'), ('FC2', '500', 'N'), ('FC3', '250', 'Y');
