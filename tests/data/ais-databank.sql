-- Databank and IQC pages: per table three rows out of vendor order; Cee and Ace match the filter
-- DatabankIqcTests searches on (the 4th column), Bee does not.
truncate databank_laminate, databank_prepreg, databank_rcc, iqc_ccl, iqc_prepreg, iqc_rcc, iqc_drillbit;
insert into databank_laminate values ('Cee', 'M1', 'P1', '0.10', 'c', 'Y', 'SZ'),
    ('Ace', 'M2', 'P2', '0.10', 'c', 'Y', 'SZ'), ('Bee', 'M3', 'P3', '0.20', 'c', 'Y', 'SZ');
insert into databank_prepreg values ('Cee', 'M1', 'P1', '55', '1080', 'Y', 'SZ'),
    ('Ace', 'M2', 'P2', '55', '2116', 'Y', 'SZ'), ('Bee', 'M3', 'P3', '62', '1080', 'Y', 'SZ');
insert into databank_rcc values ('Cee', 'M1', 'P1', '1+1', 'Y', 'SZ'), ('Ace', 'M2', 'P2', '1+1', 'Y', 'SZ'),
    ('Bee', 'M3', 'P3', '2+2', 'Y', 'SZ');
insert into iqc_ccl values ('Cee', 'M1', 'RTF', 'SZ'), ('Ace', 'M2', 'RTF', 'SZ'), ('Bee', 'M3', 'VLP', 'SZ');
insert into iqc_prepreg values ('Cee', 'M1', 'P1', '55', '1080', 'SZ'), ('Ace', 'M2', 'P2', '55', '2116', 'SZ'),
    ('Bee', 'M3', 'P3', '62', '1080', 'SZ');
insert into iqc_rcc values ('Cee', 'M1', 'P1', '1+1', 'SZ', '85'), ('Ace', 'M2', 'P2', '1+1', 'SZ', '85'),
    ('Bee', 'M3', 'P3', '2+2', 'SZ', '85');
insert into iqc_drillbit values ('Cee', 'M1', 'P1', '0.25', 'SZ'), ('Ace', 'M2', 'P2', '0.25', 'SZ'),
    ('Bee', 'M3', 'P3', '0.30', 'SZ');
