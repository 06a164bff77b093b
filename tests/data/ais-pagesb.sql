-- Pages general .. tools: per page a row matching the test's search (box "v1", plant ticked), one
-- differing only in that box's column and one differing only in the plant flag.
truncate general, metal, noninventory, packing, pcba_packing, productionconsumables, shieldingfilm,
    smd, smcm, stiffener, tools;
insert into general (item, itgp, iub1) values ('GE1', 'V1', 'Y'), ('GE2', 'V2', 'Y'),
    ('GE3', 'V1', 'N');
insert into metal (item, mafa, iub3) values ('ME1', 'V1', 'Y'), ('ME2', 'V2', 'Y'), ('ME3', 'V1', 'N');
insert into packing (item, csig, iub4) values ('PA1', 'V1', 'Y'), ('PA2', 'V2', 'Y'), ('PA3', 'V1', 'N');
insert into pcba_packing (item, loca, iub5) values ('PP1', 'V1', 'Y'), ('PP2', 'V2', 'Y'), ('PP3', 'V1', 'N');
insert into shieldingfilm (item, adth, iu2f) values ('SF1', 'V1', 'Y'), ('SF2', 'V2', 'Y'), ('SF3', 'V1', 'N');
insert into smd (item, cuno, iu2f) values ('SD1', 'V1', 'Y'), ('SD2', 'V2', 'Y'), ('SD3', 'V1', 'N');
insert into smcm (item, mats, iub3) values ('SC1', 'V1', 'Y'), ('SC2', 'V2', 'Y'), ('SC3', 'V1', 'N');
insert into stiffener (item, dmlg, iu2f) values ('ST1', 'V1', 'Y'), ('ST2', 'V2', 'Y'), ('ST3', 'V1', 'N');
insert into tools (item, ddia, iub5) values ('TO1', 'V1', 'Y'), ('TO2', 'V2', 'Y'), ('TO3', 'V1', 'N');
insert into productionconsumables (item, brnd) values ('PC1', 'V1'), ('PC2', 'V2');
-- 'ÖÐÎÄ' is the cp1252 reading of GB2312 bytes D6 D0 CE C4: '中文'.
insert into noninventory (item, mats, dsca) values ('NI1', 'V1', 'ÖÐÎÄ'), ('NI2', 'V2', '');
