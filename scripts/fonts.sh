#!/usr/bin/env bash
# Places the fonts the PDFs ask for in the given working folder: DejaVu Sans under the Verdana
# names and Liberation Serif as times.ttf (the originals are not free).
set -e
dir=${1:-.}
mkdir -p "$dir"
d=/usr/share/fonts/truetype/dejavu; l=/usr/share/fonts/truetype/liberation
cp -f $d/DejaVuSans.ttf "$dir/verdana.ttf"
cp -f $d/DejaVuSans-Bold.ttf "$dir/verdanab.ttf"
cp -f $d/DejaVuSans-Oblique.ttf "$dir/verdanai.ttf"
cp -f $d/DejaVuSans-BoldOblique.ttf "$dir/verdanaz.ttf"
cp -f $l/LiberationSerif-Regular.ttf "$dir/times.ttf"
# The blank letter template that db/03_letters.sql names by a path relative to the working folder.
cp -f "$(dirname "$0")/../004_PDFGeneratorLetteraBenvenuto/resources/TemplateLettera.pdf" "$dir/"
# The warnings and glossary template of the reports (009), read from the working folder (TemplateGeneratorPath).
cp -f "$(dirname "$0")/../009_PDFGenerator/resources/TemplateGenerator.xml" "$dir/"
# The chart images of the report sections (009) that are read from the working folder (pathGraf): blank placeholders.
cp -rf "$(dirname "$0")/../009_PDFGenerator/resources/Grafici/." "$dir/"
