// A text written on the map at a position. This script runs before the Maps API has loaded, so
// the class that extends google.maps.OverlayView is made on first use.
let TextOverlay = null;

function createTextOverlay(position, text) {
    if (!TextOverlay) {
        TextOverlay = class extends google.maps.OverlayView {
            constructor(position, text) {
                super();
                this.position = position;
                this.div = document.createElement("div");
                this.div.className = "text-overlay";
                this.div.textContent = text;
            }

            onAdd() {
                this.getPanes().overlayLayer.appendChild(this.div);
            }

            draw() {
                const point = this.getProjection().fromLatLngToDivPixel(this.position);
                this.div.style.left = point.x + "px";
                this.div.style.top = point.y + "px";
            }

            onRemove() {
                this.div.remove();
            }
        };
    }
    return new TextOverlay(position, text);
}
